/*
 * Reacts by tag to what the player's collider touches. A "park" trigger swaps park1 for park until
 * a trigger is left. A "text" trigger is destroyed and shows cubetext for four seconds. A "hit1"
 * trigger or a "hit" collision plays the crash, hides cantrol and starts Waitfor1, which ends the
 * level as failed. r1 is true while touching anything and for one second after contact ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class trigger : MonoBehaviour
{
    public Rigidbody rb;
    public GameObject levelcomplete;
    public GameObject levelfail;
    public GameObject loading;
    public GameObject cantrol;
    public GameObject crash;
    public AudioSource crashh;
    public GameObject message;
    public Text fwtext;
    public static bool r1;
    public GameObject park;
    public GameObject park1;
    public Text hittext;
    public Text cubetext;

    int chek = 2;
    void Start()
    {


    }


    void Update()
    {

    }
    private void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "park")
        {
            park.SetActive(true);
            park1.SetActive(false);


        }

        else if (other.gameObject.tag == "text")
        {
            Destroy(other.gameObject);
            cubetext.enabled = true;
            StartCoroutine(waitfor());

        }
        else if (other.gameObject.tag == "hit1")
        {
            Destroy(other.gameObject);

            crashh.Play();

            crash.SetActive(true);
            message.SetActive(true);
            fwtext.text = "哦不…下次要小心……";
            cantrol.SetActive(false);

            StartCoroutine(Waitfor1());
        }


    }

    /// <summary>
    /// Runs for any trigger that is left, whatever its tag, so leaving a text or other trigger also
    /// resets the park objects.
    /// </summary>
    public void OnTriggerExit(Collider other)
    {

        park.SetActive(false);
        park1.SetActive(true);

    }
    IEnumerator waitfor()
    {
        yield return new WaitForSeconds(4f);
        cubetext.enabled = false;

    }
    private void OnCollisionEnter(Collision col)
    {
        
        if (col.gameObject.tag == "hit")
        {
            
            chek --;
            crashh.Play();

            crash.SetActive(true);
            message.SetActive(true);
            fwtext.text = "哦不…下次要小心……";
            cantrol.SetActive(false);
            StartCoroutine(Waitfor1());


        }
        
    }
    
    public void OnCollisionStay(Collision col)
    {
        r1 = true;
    }
    public void OnCollisionExit(Collision col)
    {
        // Each exit starts its own one-second timer, so r1 may turn false while another contact
        // continues, until the next OnCollisionStay sets it again.
        r1 = true;
        StartCoroutine(waitcol());
    }
    IEnumerator waitcol()
    {
       
        yield return new WaitForSeconds(1f);
        r1 = false;
    }

   

    /// <summary>
    /// Shows the crash for five seconds and the loading object for one more, then the fail panel,
    /// and calls failCha on the Android activity. It then stops the game by muting audio and
    /// setting the time scale to 0. Loading.Start restores both, and the Levels handlers restore
    /// the time scale.
    /// </summary>
    IEnumerator Waitfor1()
    {
       
        yield return new WaitForSeconds(5f);
        crash.SetActive(false);
        message.SetActive(false);
        loading.SetActive(true);
        yield return new WaitForSeconds(1f);

        levelfail.SetActive(true);
        Debug.Log("ChaPing");
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("failCha");
            }
        }
        levelcomplete.SetActive(false);
        AudioListener.volume = 0;
        Time.timeScale = 0;
    }
}
