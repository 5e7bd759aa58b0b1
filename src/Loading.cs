/*
 * Drives the home screen. Start restores full volume and normal time, then a coroutine holds the
 * loading screen for five seconds before showing home. Play and Garage swap home for the level
 * list or the car picker, and each calls a named Java method on the current Android activity. more
 * and rateus open store pages.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Loading : MonoBehaviour
{
    public GameObject loading;
    public GameObject home;
    public GameObject levelspanel;
    public GameObject cam;
    public GameObject cam2;
    public GameObject selectcar;
    public GameObject levelselect;
    void Start()
    {

        AudioListener.volume = 1;
        // WaitForSeconds uses scaled time, so the time scale must be 1 here or waitfor would never
        // get past its wait; trigger.Waitfor1 leaves it at 0.
        Time.timeScale = 1;
        StartCoroutine(waitfor());
    }

    
    void Update()
    {
        // This runs every frame, so while Controlmanager.r stays true (after Next in a level) the
        // level list stays up and home stays hidden; Levels.Back and Home in a level clear it.
        if(Controlmanager.r==true)
        {
            home.SetActive(false);
            levelselect.SetActive(true);
        }
    }
    IEnumerator waitfor()
    {
        yield return new WaitForSeconds(5f);
        AudioListener.volume = 1;
        home.SetActive(true);
        loading.SetActive(false);
    }
    public void Play()
    {
       
        Debug.Log("ChaPing");


        levelspanel.SetActive(true);
        home.SetActive(false);
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("StartGameCha");
            }
        }
    }
    public void Garage()
    {
        Debug.Log("ChaPing");
        selectcar.SetActive(true);
        home.SetActive(false);
        // cam goes on and cam2 off for the car picker; nothing in this class switches them back.
        cam.SetActive(true);
        cam2.SetActive(false);
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("JinCheKuCha");
            }
        }
    }
    public void more()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=YOUR_DEVELOPER_ID");



}
    public void rateus()
    {
        Application.OpenURL("https://play.google.com.YOUR_APP_ID.");
    }
}
