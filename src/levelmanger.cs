/*
 * Sets up one parking level when the scene starts, using the "level" and "color" values saved in
 * PlayerPrefs. Start calls levelmanage first. That method picks the branch for the saved level.
 * The branch places player1, player2, player3, Startimage and cam2 at fixed coordinates, sets the
 * instruction and hint texts, and activates the matching Level object. Start then shows one bus
 * for the saved colour and turns cam1 on. Three coroutines started in that same frame finish the
 * setup: waitfor1 hides the hint on a later frame, waitad swaps to cam2 after 2 seconds, and
 * waitfor hides message and shows control after 4 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Every branch of levelmanage dereferences text1, cubetext, player1 to player3, Startimage, cam2
/// and its own Level object, and Start always uses cam1 and cam2. Each of these must therefore be
/// assigned in the inspector, or the first use in the branch that runs will throw.
/// </summary>
public class levelmanger : MonoBehaviour
{
    /// <summary>
    /// Receives the level's instruction string in levelmanage. Nothing in this class clears or
    /// hides it afterwards.
    /// </summary>
    public Text text1;

    /// <summary>
    /// Holds one root object per level. levelmanage calls SetActive(true) on the one that matches
    /// the saved level and never deactivates any of them, so a Level object that is already active
    /// in the scene stays active alongside it.
    /// </summary>
    public GameObject Level1;
    public GameObject Level2;
    public GameObject Level3;
    public GameObject Level4;
    public GameObject Level5;
    public GameObject Level6;
    public GameObject Level7;
    public GameObject Level8;
    public GameObject Level9;
    public GameObject Level10;
    public GameObject Level11;
    public GameObject Level12;
    public GameObject Level13;
    public GameObject Level14;
    public GameObject Level15;
    public GameObject Level16;
    public GameObject Level17;
    public GameObject Level18;
    public GameObject Level19;
    public GameObject Level20;
    public GameObject Level21;
    public GameObject Level22;
    public GameObject Level23;
    public GameObject Level24;
    public GameObject Level25;

    /// <summary>
    /// player1 gets its own position and yaw in each branch. player2 and player3 are always given
    /// the same pose as each other, usually about 1.2 to 1.3 units from player1. In level 1, for
    /// example, player1's x is -55.88 and theirs is -57.10, a gap of 1.22.
    /// </summary>
    public GameObject player1;
    public GameObject player2;
    public GameObject player3;
    /// <summary>
    /// Start turns exactly one of these three on and the other two off, but only when "color" is 1,
    /// 2 or 3. For any other stored value all three keep whatever active state they have in the
    /// scene.
    /// </summary>
    public GameObject yellowbus;
    public GameObject redbus;
    public GameObject bluebus;

    /// <summary>
    /// Only the level 14 branch touches this object, deactivating it after Level14 is shown. For
    /// every other level it keeps its scene state.
    /// </summary>
    public GameObject build;

    /// <summary>
    /// Every branch gives Startimage and cam2 the identical position and rotation, so cam2 always
    /// starts exactly where the marker is.
    /// </summary>
    public GameObject Startimage;
    /// <summary>
    /// waitfor hides message and shows control 4 seconds after a level branch runs. If the saved
    /// level matches no branch, neither object is changed.
    /// </summary>
    public GameObject message;
    public GameObject control;

    /// <summary>
    /// Every branch assigns a hint string here and also starts waitfor1, which disables the
    /// component shortly after. The string stays stored on the component while it is disabled.
    /// </summary>
    public Text cubetext;

    /// <summary>
    /// Start enables cam1 straight away, and waitad switches to cam2 two seconds later. cam2 is
    /// posed by levelmanage before it is ever switched on.
    /// </summary>
    public GameObject cam1;
    public GameObject cam2;

    /// <summary>
    /// Waits 4 seconds of scaled game time, so setting Time.timeScale to 0 would hold message on
    /// screen indefinitely. Each level branch starts this once. Because it runs on this
    /// MonoBehaviour, it stops without finishing if this object is deactivated or destroyed first.
    /// </summary>
    IEnumerator waitfor()
    {

        yield return new WaitForSeconds(4);
        message.SetActive(false);
        control.SetActive(true);


    }

    /// <summary>
    /// Even a zero-second WaitForSeconds suspends the coroutine, so cubetext is disabled on a later
    /// frame rather than inside levelmanage. The hint text assigned by the branch is therefore
    /// already in place before the component is switched off.
    /// </summary>
    IEnumerator waitfor1()
    {

        yield return new WaitForSeconds(0);
        cubetext.enabled = false;


    }

    // Start is called before the first frame update
    void Start()
    {

        // levelmanage runs before the bus and camera setup, so cam2 already has its level pose
        // when waitad later enables it. Its waitfor coroutine starts in the same frame as waitad,
        // which means control appears 2 seconds after the camera swap (4 s against 2 s).
        levelmanage();


        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so with no stored colour
        // none of these branches runs. The key is read again for each comparison, up to three
        // reads in total.
        if (PlayerPrefs.GetInt("color") == 1)
        {
            // A stored value of 1 leaves only yellowbus active. The value 2 below selects redbus
            // and 3 selects bluebus, each turning the other two off.
            yellowbus.SetActive(true);
            redbus.SetActive(false);
            bluebus.SetActive(false);

        }
        else if (PlayerPrefs.GetInt("color") == 2)
        {
            redbus.SetActive(true);
            yellowbus.SetActive(false);
            bluebus.SetActive(false);

        }
        else if (PlayerPrefs.GetInt("color") == 3)
        {
            bluebus.SetActive(true);
            yellowbus.SetActive(false);
            redbus.SetActive(false);
        }

        // cam1 is enabled here regardless of any saved value. cam2 is not disabled here, so
        // whichever state cam2 has in the scene lasts until waitad runs.
        cam1.SetActive(true);

        // Started after cam1 is enabled, so the 2-second timer counts from the same frame in which
        // levelmanage started waitfor.
        StartCoroutine(waitad());


    }
    /// <summary>
    /// After 2 seconds of scaled time, this turns cam2 on and cam1 off within the same frame, so no
    /// frame is left with both of them inactive.
    /// </summary>
    IEnumerator waitad()
    {

        yield return new WaitForSeconds(2);
        cam2.SetActive(true);
        cam1.SetActive(false);






    }



    // Update is called once per frame
    void Update()
    {

    }




    /// <summary>
    /// Compares the saved "level" value against 1 to 25 and applies the matching branch; a value
    /// that matches none (0 for a missing key, a negative number, or anything above 25) changes
    /// nothing and starts no coroutines. The method is public, so it can be called again. Each
    /// extra call reapplies the poses and texts and starts a fresh pair of waitfor and waitfor1
    /// coroutines. Any Level object activated by an earlier call stays active.
    /// </summary>
    public void levelmanage()
    {

        // waitfor is started before the texts and poses are set. The order does not matter,
        // because its effects only come 4 seconds later.
        if (PlayerPrefs.GetInt("level") == 1)
        {
            StartCoroutine(waitfor());
            text1.text = "把车停到P点";
            player1.transform.position = new Vector3(-55.88f, 21.236f, 36.55f);
            player1.transform.eulerAngles = new Vector3(0, 0, 0);
            player2.transform.position = new Vector3(-57.10f, 21.23f, 36.58f);
            player2.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            player3.transform.position = new Vector3(-57.10f, 21.23f, 36.58f);
            player3.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            // Startimage and cam2 get the same transform in every branch, so a change to one pose
            // here usually needs the same change on the other line.
            Startimage.transform.position = new Vector3(-57.12f, 21.26f, 36.63f);
            Startimage.transform.eulerAngles = new Vector3(90.112f, 180f, 89.823f);
            cam2.transform.position = new Vector3(-57.12f, 21.26f, 36.63f);
            cam2.transform.eulerAngles = new Vector3(90.112f, 180f, 89.823f);

            cubetext.text = "提示:在停车场停车";
            StartCoroutine(waitfor1());
            // Each Level object is activated as the last step of its branch, so any OnEnable on
            // that object already sees the players, marker and camera in their new poses.
            Level1.SetActive(true);





        }
        else if (PlayerPrefs.GetInt("level") == 2)
        {
            // Levels 4, 8, 15, 16, 17 and 18 copy this exact pose set: player1 at (-45.88, 0.890,
            // 29.22) with yaw -1.822, player2 and player3 at (-47.13, 0.938, 29.31), and the
            // marker and cam2 at (-47.12, 0.954, 29.18). The copies are independent, so editing
            // one does not change the others.
            text1.text = "倒向停车……";
            StartCoroutine(waitfor());
            player1.transform.position = new Vector3(-45.88f, 0.890f, 29.22f);
            player1.transform.eulerAngles = new Vector3(0.0f, -1.822f, 0.0f);
            player2.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
            player2.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            player3.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
            player3.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            Startimage.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
            Startimage.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);
            cam2.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
            cam2.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);

            cubetext.text = "提示:使用倒挡";
            StartCoroutine(waitfor1());
            Level2.SetActive(true);







        }
        else if (PlayerPrefs.GetInt("level") == 3)
        {
            // Uses exactly the same poses as level 7. Here player1 sits 1.28 units from the other
            // two along z (28.69 against 27.41) rather than along x.
            text1.text = "小心建筑物的障碍。";
            StartCoroutine(waitfor());
            player1.transform.position = new Vector3(-25.02f, 22.334f, 28.69f);
            player1.transform.eulerAngles = new Vector3(0f, -88.36201f, 0f);
            player2.transform.position = new Vector3(-25.11f, 22.370f, 27.41f);
            player2.transform.eulerAngles = new Vector3(0.0f, -90.0f, 0.0f);
            player3.transform.position = new Vector3(-25.11f, 22.370f, 27.41f);
            player3.transform.eulerAngles = new Vector3(0.0f, -90.0f, 0.0f);
            Startimage.transform.position = new Vector3(-25.14f, 22.391f, 27.41f);
            Startimage.transform.eulerAngles = new Vector3(90.164f, -149.548f, 29.907f);
            cam2.transform.position = new Vector3(-25.14f, 22.391f, 27.41f);
            cam2.transform.eulerAngles = new Vector3(90.164f, -149.548f, 29.907f);

            cubetext.text = "提示:在停车场停车";
            StartCoroutine(waitfor1());
            Level3.SetActive(true);







        }
        else if (PlayerPrefs.GetInt("level") == 4)
        {
            text1.text = "倒车方便停车…";
            StartCoroutine(waitfor());
            player1.transform.position = new Vector3(-45.88f, 0.890f, 29.22f);
            player1.transform.eulerAngles = new Vector3(0.0f, -1.822f, 0.0f);
            player2.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
            player2.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            player3.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
            player3.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            Startimage.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
            Startimage.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);
            cam2.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
            cam2.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);

            cubetext.text = "提示:使用倒挡";
            StartCoroutine(waitfor1());
            Level4.SetActive(true);







        }

        else if (PlayerPrefs.GetInt("level") == 5)
        {
            // player1's yaw of -269.582 is the same heading as 90.418 once 360 is added. That is
            // within half a degree of player2 and player3 at 90.
            text1.text = "小心斜坡…";
            StartCoroutine(waitfor());
            player1.transform.position = new Vector3(-0.33f, 3.86f, 44.64f);
            player1.transform.eulerAngles = new Vector3(0f, -269.582f, 0f);
            player2.transform.position = new Vector3(-0.51f, 3.874f, 45.83f);
            player2.transform.eulerAngles = new Vector3(0.0f, 90.0f, 0.0f);
            player3.transform.position = new Vector3(-0.51f, 3.874f, 45.83f);
            player3.transform.eulerAngles = new Vector3(0.0f, 90.0f, 0.0f);
            Startimage.transform.position = new Vector3(-0.343f, 3.899f, 45.873f);
            Startimage.transform.eulerAngles = new Vector3(90.164f, -149.548f, 29.907f);
            cam2.transform.position = new Vector3(-0.343f, 3.899f, 45.873f);
            cam2.transform.eulerAngles = new Vector3(90.164f, -149.548f, 29.907f);

            cubetext.text = "提示:使用倒挡";
            StartCoroutine(waitfor1());
            Level5.SetActive(true);







        }
        else if (PlayerPrefs.GetInt("level") == 6)
        {
            // Reuses level 2's positions for player2, player3, the marker and cam2, but turns the
            // players to a yaw of 180. player1 is also moved to x -48.38, which is 1.25 below the
            // others' -47.13 instead of 1.25 above as in level 2.
            text1.text = "选择一种停车方式…";
            StartCoroutine(waitfor());
            player1.transform.position = new Vector3(-48.38f, 0.920f, 29.32f);
            player1.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
            player2.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
            player2.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
            player3.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
            player3.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
            Startimage.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
            Startimage.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);
            cam2.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
            cam2.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);

            cubetext.text = "提示:使用倒挡";
            StartCoroutine(waitfor1());
            Level6.SetActive(true);







        }

        else if (PlayerPrefs.GetInt("level") == 7)
        {
            text1.text = "在建筑物斜坡上要小心……";
            StartCoroutine(waitfor());
            player1.transform.position = new Vector3(-25.02f, 22.334f, 28.69f);
            player1.transform.eulerAngles = new Vector3(0f, -88.36201f, 0f);
            player2.transform.position = new Vector3(-25.11f, 22.370f, 27.41f);
            player2.transform.eulerAngles = new Vector3(0.0f, -90.0f, 0.0f);
            player3.transform.position = new Vector3(-25.11f, 22.370f, 27.41f);
            player3.transform.eulerAngles = new Vector3(0.0f, -90.0f, 0.0f);
            Startimage.transform.position = new Vector3(-25.14f, 22.391f, 27.41f);
            Startimage.transform.eulerAngles = new Vector3(90.164f, -149.548f, 29.907f);
            cam2.transform.position = new Vector3(-25.14f, 22.391f, 27.41f);
            cam2.transform.eulerAngles = new Vector3(90.164f, -149.548f, 29.907f);

            cubetext.text = "提示:控制汽车速度";
            StartCoroutine(waitfor1());
            Level7.SetActive(true);







        }

        else if (PlayerPrefs.GetInt("level") == 8)
        {
            text1.text = "选择一条路，倒着去停车场……";
            StartCoroutine(waitfor());
            player1.transform.position = new Vector3(-45.88f, 0.890f, 29.22f);
            player1.transform.eulerAngles = new Vector3(0.0f, -1.822f, 0.0f);
            player2.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
            player2.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            player3.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
            player3.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            Startimage.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
            Startimage.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);
            cam2.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
            cam2.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);

            cubetext.text = "提示:使用倒挡";
            StartCoroutine(waitfor1());
            Level8.SetActive(true);







        }


        else if (PlayerPrefs.GetInt("level") == 9)
        {
            // A yaw of -180.402 is equivalent to 179.598, close to player2 and player3's 180.
            text1.text = "在斜坡上控制车速…";
            StartCoroutine(waitfor());
            player1.transform.position = new Vector3(-53.95f, 8.22f, 13.77f);
            player1.transform.eulerAngles = new Vector3(0f, -180.402f, 0f);
            player2.transform.position = new Vector3(-52.71f, 8.237f, 13.97f);
            player2.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
            player3.transform.position = new Vector3(-52.71f, 8.237f, 13.97f);
            player3.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
            Startimage.transform.position = new Vector3(-52.68f, 8.250f, 13.79f);
            Startimage.transform.eulerAngles = new Vector3(90.164f, -62.03699f, 29.89799f);
            cam2.transform.position = new Vector3(-52.68f, 8.250f, 13.79f);
            cam2.transform.eulerAngles = new Vector3(90.164f, -62.03699f, 29.89799f);
            cubetext.text = "提示：控制车速";
            StartCoroutine(waitfor1());
            Level9.SetActive(true);







        }

        else if (PlayerPrefs.GetInt("level") == 10)
        {
            text1.text = "避免撞击建筑物";
            StartCoroutine(waitfor());
            // A yaw of -271.289 is equivalent to 88.711 (add 360), close to the 90 given to
            // player2 and player3.
            player1.transform.position = new Vector3(61.54f, 0.92f, -94.54f);
            player1.transform.eulerAngles = new Vector3(0f, -271.289f, 0f);
            player2.transform.position = new Vector3(61.33f, 0.936f, -93.31f);
            player2.transform.eulerAngles = new Vector3(0.0f, 90.0f, 0.0f);
            player3.transform.position = new Vector3(61.33f, 0.936f, -93.31f);
            player3.transform.eulerAngles = new Vector3(0.0f, 90.0f, 0.0f);
            Startimage.transform.position = new Vector3(61.6f, 0.95f, -93.29f);
            Startimage.transform.eulerAngles = new Vector3(90.164f, 28.961f, 29.90199f);
            cam2.transform.position = new Vector3(61.6f, 0.95f, -93.29f);
            cam2.transform.eulerAngles = new Vector3(90.164f, 28.961f, 29.90199f);
            cubetext.text = "提示:避免撞击建筑物";
            StartCoroutine(waitfor1());
            Level10.SetActive(true);







        }
        else if (PlayerPrefs.GetInt("level") == 11)
        {
            text1.text = "保持平衡…";
            StartCoroutine(waitfor());
            // A yaw of -358.546 is equivalent to 1.454, close to player2 and player3 at 0.
            player1.transform.position = new Vector3(77.20f, 0.92f, -90.34f);
            player1.transform.eulerAngles = new Vector3(0f, -358.546f, 0f);
            player2.transform.position = new Vector3(75.97f, 0.936f, -90.36f);
            player2.transform.eulerAngles = new Vector3(0.0f, -0.00f, 0.0f);
            player3.transform.position = new Vector3(75.97f, 0.936f, -90.36f);
            player3.transform.eulerAngles = new Vector3(0.0f, -0.00f, 0.0f);
            Startimage.transform.position = new Vector3(75.95f, 0.95f, -90.22f);
            Startimage.transform.eulerAngles = new Vector3(90.16299f, -59.00299f, 29.911f);
            cam2.transform.position = new Vector3(75.95f, 0.95f, -90.22f);
            cam2.transform.eulerAngles = new Vector3(90.16299f, -59.00299f, 29.911f);
            cubetext.text = "提示:保持汽车平衡";
            StartCoroutine(waitfor1());
            Level11.SetActive(true);







        }

        else if (PlayerPrefs.GetInt("level") == 12)
        {
            text1.text = "把速度调高";
            StartCoroutine(waitfor());
            // A yaw of -450.307 becomes 269.693 after adding 720, the same heading as -90.307.
            // That is within a third of a degree of player2 and player3 at -90.
            player1.transform.position = new Vector3(39.01f, 7.379f, -10.55f);
            player1.transform.eulerAngles = new Vector3(0f, -450.307f, 0f);
            player2.transform.position = new Vector3(38.98f, 7.400f, -11.79478f);
            player2.transform.eulerAngles = new Vector3(0.0f, -90.00f, 0.0f);
            player3.transform.position = new Vector3(38.98f, 7.400f, -11.79478f);
            player3.transform.eulerAngles = new Vector3(0.0f, -90.00f, 0.0f);
            Startimage.transform.position = new Vector3(38.98f, 7.424f, -11.82f);
            Startimage.transform.eulerAngles = new Vector3(90.16299f, 29.28899f, 29.92899f);
            cam2.transform.position = new Vector3(38.98f, 7.424f, -11.82f);
            cam2.transform.eulerAngles = new Vector3(90.16299f, 29.28899f, 29.92899f);
            cubetext.text = "提示:控制速度和转向";
            StartCoroutine(waitfor1());
            Level12.SetActive(true);







        }

        else if (PlayerPrefs.GetInt("level") == 13)
        {
            text1.text = "在不同的点上控制汽车…";
            StartCoroutine(waitfor());
            // A yaw of -359.925 is equivalent to 0.075, effectively the same heading as player2
            // and player3 at 0.
            player1.transform.position = new Vector3(72.56f, 9.055f, -77.21f);
            player1.transform.eulerAngles = new Vector3(0f, -359.925f, 0f);
            player2.transform.position = new Vector3(71.33f, 9.070f, -77.25f);
            player2.transform.eulerAngles = new Vector3(0.0f, -0.00f, 0.0f);
            player3.transform.position = new Vector3(71.33f, 9.070f, -77.25f);
            player3.transform.eulerAngles = new Vector3(0.0f, -0.00f, 0.0f);
            Startimage.transform.position = new Vector3(71.31f, 9.075f, -77.21f);
            Startimage.transform.eulerAngles = new Vector3(90.16599f, 120.641f, 29.93999f);
            cam2.transform.position = new Vector3(71.31f, 9.075f, -77.21f);
            cam2.transform.eulerAngles = new Vector3(90.16599f, 120.641f, 29.93999f);

            cubetext.text = "提示: 控制速度，保持平衡";
            StartCoroutine(waitfor1());
            Level13.SetActive(true);







        }

        else if (PlayerPrefs.GetInt("level") == 14)
        {
            // Shares its marker and cam2 rotation with level 13, but at a different position.
            text1.text = "在安装点避开障碍…";
            StartCoroutine(waitfor());
            player1.transform.position = new Vector3(-45.42f, 0.92f, 44.84f);
            player1.transform.eulerAngles = new Vector3(0f, -359.457f, 0f);
            player2.transform.position = new Vector3(-46.71f, 0.947f, 44.81f);
            player2.transform.eulerAngles = new Vector3(0.0f, 0.00f, 0.0f);
            player3.transform.position = new Vector3(-46.71f, 0.947f, 44.81f);
            player3.transform.eulerAngles = new Vector3(0.0f, 0.00f, 0.0f);
            Startimage.transform.position = new Vector3(-46.68f, 0.958f, 44.83f);
            Startimage.transform.eulerAngles = new Vector3(90.16599f, 120.641f, 29.93999f);
            cam2.transform.position = new Vector3(-46.68f, 0.958f, 44.83f);
            cam2.transform.eulerAngles = new Vector3(90.16599f, 120.641f, 29.93999f);

            cubetext.text = "提示:控制转向";
            StartCoroutine(waitfor1());
            Level14.SetActive(true);
            // Level 14 is the only branch that hides build. Because this runs after Level14 is
            // activated, Level14's OnEnable still sees build active.
            build.SetActive(false);








        }

        else if (PlayerPrefs.GetInt("level") == 15)
        {
            text1.text = "避开障碍，采取反向行动……";
            StartCoroutine(waitfor());
            player1.transform.position = new Vector3(-45.88f, 0.890f, 29.22f);
            player1.transform.eulerAngles = new Vector3(0.0f, -1.822f, 0.0f);
            player2.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
            player2.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            player3.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
            player3.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            Startimage.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
            Startimage.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);
            cam2.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
            cam2.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);

            cubetext.text = "提示:使用倒挡";
            StartCoroutine(waitfor1());
            Level15.SetActive(true);







        }

        else if (PlayerPrefs.GetInt("level") == 16)
        {
            text1.text = "小心道路护栏....";
            StartCoroutine(waitfor());
            player1.transform.position = new Vector3(-45.88f, 0.890f, 29.22f);
            player1.transform.eulerAngles = new Vector3(0.0f, -1.822f, 0.0f);
            player2.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
            player2.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            player3.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
            player3.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            Startimage.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
            Startimage.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);
            cam2.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
            cam2.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);

            cubetext.text = "提示:使用倒挡";
            StartCoroutine(waitfor1());
            Level16.SetActive(true);







        }

        else if (PlayerPrefs.GetInt("level") == 17)
        {
            text1.text = "小心撞到桥边……";
            StartCoroutine(waitfor());
            player1.transform.position = new Vector3(-45.88f, 0.890f, 29.22f);
            player1.transform.eulerAngles = new Vector3(0.0f, -1.822f, 0.0f);
            player2.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
            player2.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            player3.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
            player3.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            Startimage.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
            Startimage.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);
            cam2.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
            cam2.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);

            cubetext.text = "提示:使用倒挡";
            StartCoroutine(waitfor1());
            Level17.SetActive(true);







        }

        else if (PlayerPrefs.GetInt("level") == 18)
        {
            text1.text = "避免桥侧，并采取反向....";
            StartCoroutine(waitfor());
            player1.transform.position = new Vector3(-45.88f, 0.890f, 29.22f);
            player1.transform.eulerAngles = new Vector3(0.0f, -1.822f, 0.0f);
            player2.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
            player2.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            player3.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
            player3.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            Startimage.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
            Startimage.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);
            cam2.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
            cam2.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);

            cubetext.text = "提示:使用倒挡";
            StartCoroutine(waitfor1());
            Level18.SetActive(true);







        }

        else if (PlayerPrefs.GetInt("level") == 19)
        {
            text1.text = "避免障碍物和控制汽车在不同的点。";
            StartCoroutine(waitfor());
            // A yaw of -272.574 is equivalent to 87.426, near the 90 used for player2 and player3.
            player1.transform.position = new Vector3(68.29f, 9.060f, -77.68f);
            player1.transform.eulerAngles = new Vector3(0f, -272.574f, 0f);
            player2.transform.position = new Vector3(68.08f, 9.067f, -76.47f);
            player2.transform.eulerAngles = new Vector3(0.0f, 90.0f, 0.0f);
            player3.transform.position = new Vector3(68.08f, 9.067f, -76.47f);
            player3.transform.eulerAngles = new Vector3(0.0f, 90.0f, 0.0f);
            Startimage.transform.position = new Vector3(68.30f, 9.080f, -76.40604f);
            Startimage.transform.eulerAngles = new Vector3(90.16299f, 207.735f, 29.944f);
            cam2.transform.position = new Vector3(68.30f, 9.080f, -76.40604f);
            cam2.transform.eulerAngles = new Vector3(90.16299f, 207.735f, 29.944f);
            cubetext.text = "提示:在停车场停车";
            StartCoroutine(waitfor1());
            Level19.SetActive(true);







        }

        else if (PlayerPrefs.GetInt("level") == 20)
        {
            text1.text = "避免障碍物，保持汽车平衡…";
            StartCoroutine(waitfor());
            // A yaw of -271.335 is equivalent to 88.665, near the 90 used for player2 and player3.
            player1.transform.position = new Vector3(33.46f, 33.801f, -55.23f);
            player1.transform.eulerAngles = new Vector3(0f, -271.335f, 0f);
            player2.transform.position = new Vector3(33.17f, 33.809f, -54.01f);
            player2.transform.eulerAngles = new Vector3(0.0f, 90.0f, 0.0f);
            player3.transform.position = new Vector3(33.17f, 33.809f, -54.01f);
            player3.transform.eulerAngles = new Vector3(0.0f, 90.0f, 0.0f);
            Startimage.transform.position = new Vector3(33.55f, 33.840f, -53.99f);
            Startimage.transform.eulerAngles = new Vector3(90.16299f, 208.476f, 29.944f);
            cam2.transform.position = new Vector3(33.55f, 33.840f, -53.99f);
            cam2.transform.eulerAngles = new Vector3(90.16299f, 208.476f, 29.944f);
            cubetext.text = "提示:保持平衡";
            StartCoroutine(waitfor1());
            Level20.SetActive(true);







        }

        else if (PlayerPrefs.GetInt("level") == 21)
        {
            text1.text = "在不同的点保持汽车的速度…";
            StartCoroutine(waitfor());
            // This is the only branch where all three players share one yaw, -90.
            player1.transform.position = new Vector3(-43.47f, 0.920f, 43.15f);
            player1.transform.eulerAngles = new Vector3(0.0f, -90.00f, 0.0f);
            player2.transform.position = new Vector3(-43.42f, 0.940f, 41.93f);
            player2.transform.eulerAngles = new Vector3(0.0f, -90.00f, 0.0f);
            player3.transform.position = new Vector3(-43.42f, 0.940f, 41.93f);
            player3.transform.eulerAngles = new Vector3(0.0f, -90.00f, 0.0f);
            Startimage.transform.position = new Vector3(-43.43f, 0.95f, 41.9f);
            Startimage.transform.eulerAngles = new Vector3(90.16199f, 210.584f, 29.944f);
            cam2.transform.position = new Vector3(-43.43f, 0.95f, 41.9f);
            cam2.transform.eulerAngles = new Vector3(90.16199f, 210.584f, 29.944f);

            cubetext.text = "提示:控制速度和转向";
            StartCoroutine(waitfor1());
            Level21.SetActive(true);







        }

        else if (PlayerPrefs.GetInt("level") == 22)
        {
            text1.text = "控制好转向....";
            StartCoroutine(waitfor());
            // A yaw of -251.509 is equivalent to 108.491, about 3.3 degrees from player2 and
            // player3's 111.81. The marker and cam2 pose here is repeated in level 25.
            player1.transform.position = new Vector3(-63.49f, 2.74f, 51.72f);
            player1.transform.eulerAngles = new Vector3(0f, -251.509f, 0f);
            player2.transform.position = new Vector3(-62.980f, 2.747f, 52.85f);
            player2.transform.eulerAngles = new Vector3(0.0f, 111.81f, 0.0f);
            player3.transform.position = new Vector3(-62.980f, 2.747f, 52.85f);
            player3.transform.eulerAngles = new Vector3(0.0f, 111.81f, 0.0f);
            Startimage.transform.position = new Vector3(-63.19f, 2.770f, 52.88f);
            Startimage.transform.eulerAngles = new Vector3(90.164f, 46.86099f, 29.95499f);
            cam2.transform.position = new Vector3(-63.19f, 2.770f, 52.88f);
            cam2.transform.eulerAngles = new Vector3(90.164f, 46.86099f, 29.95499f);
            cubetext.text = "提示:控制转向……";
            StartCoroutine(waitfor1());
            Level22.SetActive(true);







        }
        // Starts a second if/else chain that reads the key again. When the level is 1 to 22, a
        // branch above has already run and all three tests here fail, so still only one branch
        // runs per call. For 23 to 25, all 22 tests above fail before this point is reached.
        if (PlayerPrefs.GetInt("level") == 23)
        {
            text1.text = "保持平衡，避免障碍";
            StartCoroutine(waitfor());
            // A yaw of -358.856 is equivalent to 1.144. Here -0f equals 0, so player2 and player3
            // face yaw 0.
            player1.transform.position = new Vector3(72.57f, 0.922f, -78.15f);
            player1.transform.eulerAngles = new Vector3(0f, -358.856f, 0f);
            player2.transform.position = new Vector3(71.33f, 0.944f, -78.2f);
            player2.transform.eulerAngles = new Vector3(0.0f, -0f, 0.0f);
            player3.transform.position = new Vector3(71.33f, 0.944f, -78.2f);
            player3.transform.eulerAngles = new Vector3(0.0f, -0f, 0.0f);
            Startimage.transform.position = new Vector3(71.33f, 0.954f, -78.12f);
            Startimage.transform.eulerAngles = new Vector3(90.16299f, 122.026f, 29.95099f);
            cam2.transform.position = new Vector3(71.33f, 0.954f, -78.12f);
            cam2.transform.eulerAngles = new Vector3(90.16299f, 122.026f, 29.95099f);
            cubetext.text = "提示:保持平衡…";
            StartCoroutine(waitfor1());
            Level23.SetActive(true);







        }

        else if (PlayerPrefs.GetInt("level") == 24)
        {
            text1.text = "在不同的点上控制车…";
            StartCoroutine(waitfor());
            // Uses level 5's positions for player2, player3, the marker and cam2, but with
            // opposite headings. player1's 268.58 equals -91.42, and the other two face -90 where
            // level 5 used 90.
            player1.transform.position = new Vector3(-0.49f, 3.859f, 47.12f);
            player1.transform.eulerAngles = new Vector3(0f, 268.58f, 0f);
            player2.transform.position = new Vector3(-0.51f, 3.874f, 45.83f);
            player2.transform.eulerAngles = new Vector3(0.0f, -90f, 0.0f);
            player3.transform.position = new Vector3(-0.51f, 3.874f, 45.83f);
            player3.transform.eulerAngles = new Vector3(0.0f, -90f, 0.0f);
            Startimage.transform.position = new Vector3(-0.343f, 3.899f, 45.873f);
            Startimage.transform.eulerAngles = new Vector3(90.164f, -149.548f, 29.907f);
            cam2.transform.position = new Vector3(-0.343f, 3.899f, 45.873f);
            cam2.transform.eulerAngles = new Vector3(90.164f, -149.548f, 29.907f);

            cubetext.text = "提示:在停车场停车";
            StartCoroutine(waitfor1());
            Level24.SetActive(true);







        }

        else if (PlayerPrefs.GetInt("level") == 25)
        {
            text1.text = "控制好方向盘…";
            StartCoroutine(waitfor());
            // A yaw of 290.027 equals -69.973, about 2.6 degrees from player2 and player3 at
            // -67.36401. The marker and cam2 reuse level 22's pose exactly.
            player1.transform.position = new Vector3(-62.72f, 2.734f, 54.05f);
            player1.transform.eulerAngles = new Vector3(0f, 290.027f, 0f);
            player2.transform.position = new Vector3(-63.06f, 2.752f, 52.77f);
            player2.transform.eulerAngles = new Vector3(0.0f, -67.36401f, 0.0f);
            player3.transform.position = new Vector3(-63.06f, 2.752f, 52.77f);
            player3.transform.eulerAngles = new Vector3(0.0f, -67.36401f, 0.0f);
            Startimage.transform.position = new Vector3(-63.19f, 2.770f, 52.88f);
            Startimage.transform.eulerAngles = new Vector3(90.164f, 46.86099f, 29.95499f);
            cam2.transform.position = new Vector3(-63.19f, 2.770f, 52.88f);
            cam2.transform.eulerAngles = new Vector3(90.164f, 46.86099f, 29.95499f);
            cubetext.text = "提示:控制转向和停车";
            StartCoroutine(waitfor1());
            // This is the last branch. Any saved level above 25 falls through every comparison and
            // leaves the scene as loaded.
            Level25.SetActive(true);







        }




    }
}
