/*
 * Handles the in-game pause menu and level progression. Pause freezes scaled time and mutes audio,
 * and Resume restores both. Restart and Next leave the scene with time scale and volume reset to
 * 1, while Home leaves the scene without resetting them. Pause, Restart and Home also call a named
 * method on the current Android activity through the UnityPlayer class. Next records progress in
 * PlayerPrefs, where the int "level" holds the current level and string keys mark the levels
 * unlocked, and then loads Main.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Controlmanager : MonoBehaviour
{

    /// <summary>
    /// Shown by Pause and hidden by Resume, so it must be assigned in the Inspector or both methods
    /// fail.
    /// </summary>
    public GameObject Pausepanel ;
    public GameObject pause;
    public GameObject restart;
    public GameObject home;
    public GameObject next;
    public GameObject resume;
    /// <summary>
    /// Activated by Next just before Main is loaded and never hidden in this class.
    /// </summary>
    public GameObject loding;
    /// <summary>
    /// Set true by Next, and false by Home and by the level list's Back.
    /// </summary>
    public static bool r;
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

       
    }


    public void rateus()
    {
        Application.OpenURL("https://play.google.com.YOUR_APP_ID.");
    }
    /// <summary>
    /// Stops scaled time, mutes the audio, shows the pause panel and tells the Android activity.
    /// </summary>
    public void Pause()
    {
        // A time scale of 0 halts physics and anything driven by Time.deltaTime until Resume,
        // Restart or Next sets it back to 1.
        Time.timeScale = 0;
        // AudioListener.volume is global, so this mutes every audio source, not only those in this
        // scene.
        AudioListener.volume = 0;
        Pausepanel.SetActive(true);
        // The using blocks release the JNI references to the UnityPlayer class and the activity
        // once the call returns.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // The method name is looked up on the activity at run time through JNI.
                jo.Call("PauseCha");
            }
        }
        
    }


    public void Resume()
    {

        // Restores the two global values that Pause changed.
        Time.timeScale = 1.0f;
        AudioListener.volume = 1;
        Pausepanel.SetActive(false);


    }
    public void Restart()
    {
        Debug.Log("ChaPing");
        // The load is asynchronous, so the lines below still run in this scene; Time.timeScale and
        // the listener volume are global and carry over into gameplay.
        Application.LoadLevelAsync("gameplay");
        Time.timeScale = 1.0f;
        AudioListener.volume = 1;

        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("RestartCha");
            }
        }



    }

    public void Home()
    {
        Debug.Log("ChaPing");
        // Clears the flag that Next sets, so the value seen in Main tells a return through Home
        // from one through Next.
        r = false;
        
        // Time scale and volume are not reset here, so values set by Pause carry into Main.
        Application.LoadLevel("Main");

        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("ChaPing");
            }
        }

    }

   

    public void Next()
    {
        r = true;
        // Each check rereads the saved level, and none of the cases for 1 to 24 changes it, so
        // exactly one key is unlocked. From level 3, only "level4" is set; a missing key reads as
        // 0 and unlocks nothing.
        if (PlayerPrefs.GetInt("level") == 1)
        {
            PlayerPrefs.SetString("level2", "unlocked");
        }

        if (PlayerPrefs.GetInt("level") == 2)
        {
            PlayerPrefs.SetString("level3", "unlocked");
        }

        if (PlayerPrefs.GetInt("level") == 3)
        {
            PlayerPrefs.SetString("level4", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 4)
        {
            PlayerPrefs.SetString("level5", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 5)
        {
            PlayerPrefs.SetString("level6", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 6)
        {
            PlayerPrefs.SetString("level7", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 7)
        {
            PlayerPrefs.SetString("level8", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 8)
        {
            PlayerPrefs.SetString("level9", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 9)
        {
            PlayerPrefs.SetString("level10", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 10)
        {
            PlayerPrefs.SetString("level11", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 11)
        {
            PlayerPrefs.SetString("level12", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 12)
        {
            PlayerPrefs.SetString("level13", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 13)
        {
            PlayerPrefs.SetString("level14", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 14)
        {
            PlayerPrefs.SetString("level15", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 15)
        {
            PlayerPrefs.SetString("level16", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 16)
        {
            PlayerPrefs.SetString("level17", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 17)
        {
            PlayerPrefs.SetString("level18", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 18)
        {
            PlayerPrefs.SetString("level19", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 19)
        {
            PlayerPrefs.SetString("level20", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 20)
        {
            PlayerPrefs.SetString("level21", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 21)
        {
            PlayerPrefs.SetString("level22", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 22)
        {
            PlayerPrefs.SetString("level23", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 23)
        {
            PlayerPrefs.SetString("level24", "unlocked");
        }
        if (PlayerPrefs.GetInt("level") == 24)
        {
            PlayerPrefs.SetString("level25", "unlocked");
        }
        // At level 25 the counter drops to 0, so the increment below makes it 1 and the sequence
        // restarts; Main is requested here and again below.
        if (PlayerPrefs.GetInt("level") == 25)
        {
            PlayerPrefs.SetInt("level", 0);
            SceneManager.LoadSceneAsync("Main");
        }

        // Shown while Main loads asynchronously.
        loding.SetActive(true);
        // Advances the saved level: 3 becomes 4, and after the reset above, 0 becomes 1.
        PlayerPrefs.SetInt("level", PlayerPrefs.GetInt("level") + 1);
        Time.timeScale = 1.0f;
        AudioListener.volume = 1;
        SceneManager.LoadSceneAsync("Main");


    }







}
