/*
 * Starts a chosen level. Each levelN button handler records the level number in the static
 * levelnum and in PlayerPrefs key "level", shows the load overlay and resets the time scale. After
 * 2.5 seconds it calls gameplay by name, which loads the "gameplay" scene asynchronously. Static
 * fields keep their values across that scene load, so code running in the next scene can read
 * levelnum. Back returns from the level list to home and clears Controlmanager.r, which
 * Loading.Update checks every frame.
 */
using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Water;
public class Levels : MonoBehaviour
{
    public static bool Levelpanelactive;
    public GameObject Levelpanel;
    public GameObject load;
    /// <summary>
    /// Number of the level picked last, 1 to 25; static so it keeps its value after the scene
    /// changes.
    /// </summary>
    public static int levelnum;
    /// <summary>
    /// Set true by level1, level2 and level16 to level25; level3 to level15 leave it as it was, and
    /// nothing here sets it back to false.
    /// </summary>
    public static bool switchPanel;

    public GameObject home;
    public GameObject levelspanel;


    void Start()
    {
       
    }

  
    void Update()
    {
       
    }
    public void PanelActive()
    {
        Levelpanel.SetActive(true);
        
    }
  /// <summary>
  /// Target of every Invoke call below, which finds it by its name string, so renaming it stops all
  /// levels from loading without any compile error.
  /// </summary>
  public void gameplay()
    {
        SceneManager.LoadSceneAsync("gameplay");
    }
    /// <summary>
    /// Template for every levelN handler below; they differ only in the number written and in
    /// whether switchPanel is set.
    /// </summary>
    public void level1()
    {
        switchPanel = true;
        levelnum = 1;
        load.SetActive(true);
        // Invoke delays run on scaled time, so with the time scale left at 0, as trigger.Waitfor1
        // leaves it, the 2.5 second wait would never end and the scene would never load.
        Time.timeScale = 1;
        // Stored as an int under "level", separate from the "levelN" string keys that UIManager
        // reads for unlocking; levelnum above gets the same value.
        PlayerPrefs.SetInt("level", 1);
        // A second click within these 2.5 seconds schedules a second gameplay call.
        Invoke("gameplay", 2.5f);
    }
    public void level2()
    {
        switchPanel = true;
        levelnum = 2;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 2);
        Invoke("gameplay", 2.5f);
    }
    public void level3()
    {
        levelnum = 3;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 3);
        Invoke("gameplay", 2.5f);
    }
    public void level4()
    {
        levelnum = 4;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 4);
        Invoke("gameplay", 2.5f);
    }
    public void level5()
    {
        levelnum = 5;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 5);
        Invoke("gameplay", 2.5f);
    }
    public void level6()
    {
        levelnum = 6;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 6);
        Invoke("gameplay", 2.5f);
    }
    public void level7()
    {
        levelnum = 7;
       
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 7);
        Invoke("gameplay", 2.5f);
    }
    public void level8()
    {
        levelnum = 8;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 8);

        Invoke("gameplay", 2.5f);
    }
    public void level9()
    {
        levelnum = 9;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 9);

        Invoke("gameplay", 2.5f);
    }
    public void level10()
    {
        levelnum = 10;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 10);

        Invoke("gameplay", 2.5f);
    }
    public void level11()
    {
        levelnum = 11;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 11);

        Invoke("gameplay", 2.5f);
    }
    public void level12()
    {
        levelnum = 12;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 12);

        Invoke("gameplay", 2.5f);
    }
    public void level13()
    {
        levelnum = 13;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 13);

        Invoke("gameplay", 2.5f);
    }
    public void level14()
    {
        levelnum = 14;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 14);

        Invoke("gameplay", 2.5f);
    }
    public void level15()
    {
        levelnum = 15;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 15);

        Invoke("gameplay", 2.5f);
    }
    public void level16()
    {
        switchPanel = true;
        levelnum = 16;
         load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 16);

        Invoke("gameplay", 2.5f);
    }
    public void level17()
    {
        switchPanel = true;
        levelnum = 17;
         load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 17);

        Invoke("gameplay", 2.5f);
    }
    public void level18()
    {
        switchPanel = true;
        levelnum = 18;
         load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 18);

        Invoke("gameplay", 2.5f);
    }
    public void level19()
    {
        switchPanel = true;
        levelnum = 19;
         load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 19);

        Invoke("gameplay", 2.5f);
    }
    public void level20()
    {
        switchPanel = true;
        levelnum = 20;
          load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 20);

        Invoke("gameplay", 2.5f);
    }
    public void level21()
    {
        switchPanel = true;
        levelnum = 21;
          load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 21);

        Invoke("gameplay", 2.5f);
    }
    public void level22()
    {
        switchPanel = true;
        levelnum = 22;
         load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 22);

        Invoke("gameplay", 2.5f);
    }
    public void level23()
    {
        switchPanel = true;
        levelnum = 23;
          load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 23);

        Invoke("gameplay", 2.5f);
    }
    public void level24()
    {
        switchPanel = true;
        levelnum = 24;
         load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 24);

        Invoke("gameplay", 2.5f);
    }
    public void level25()
    {
        switchPanel = true;
        levelnum = 25;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 25);

        Invoke("gameplay", 2.5f);
    }
    /// <summary>
    /// Controlmanager.r is cleared first because, while it is true, Loading.Update hides home and
    /// shows the level list again on the next frame.
    /// </summary>
    public void Back()
    {
        Controlmanager.r = false;
        home.SetActive(true);
        levelspanel.SetActive(false);
    }
}
