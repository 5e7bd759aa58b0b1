/*
 * Unlocks level buttons from saved progress once, when the scene starts. Level 1 is first forced
 * to "unlocked" in PlayerPrefs. Then each string key "level1" to "level25" that holds exactly
 * "unlocked" makes the button at the index one below its number interactable and hides the
 * matching lock image. Nothing here locks a button, so levels without the saved string keep
 * whatever state the scene gave them. Unlocks saved later show only when Start runs again.
 */
using UnityEngine;
using UnityEngine.UI;
public class UIManager : MonoBehaviour
{
    /// <summary>
    /// Parallel arrays indexed by level number minus one, so "level7" controls element 6 of each.
    /// An element is read only for an unlocked level, and level 1 always is, so both arrays must
    /// cover every unlocked level or Start throws IndexOutOfRangeException.
    /// </summary>
    public Button[] levelButtons;
    public Image[] lckedImage;
    void Start()
    {
        // Written on every start, so level 1 cannot stay locked even if its saved value was
        // changed.
        PlayerPrefs.SetString("level1", "unlocked");

        // Equals is an exact, case-sensitive match; a missing key reads as an empty string and so
        // counts as locked.
        if (PlayerPrefs.GetString("level1").Equals("unlocked"))
        {
            levelButtons[0].interactable = true;
            lckedImage[0].gameObject.SetActive(false);
        }
        // Same test for levels 2 to 25. These keys are separate from the int key "level" that
        // Levels writes when a level starts.
        if (PlayerPrefs.GetString("level2").Equals("unlocked"))
        {
            levelButtons[1].interactable = true;
            lckedImage[1].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level3").Equals("unlocked"))
        {
            levelButtons[2].interactable = true;
            lckedImage[2].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level4").Equals("unlocked"))
        {
            levelButtons[3].interactable = true;
            lckedImage[3].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level5").Equals("unlocked"))
        {
            levelButtons[4].interactable = true;
            lckedImage[4].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level6").Equals("unlocked"))
        {
            levelButtons[5].interactable = true;
            lckedImage[5].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level7").Equals("unlocked"))
        {
            levelButtons[6].interactable = true;
            lckedImage[6].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level8").Equals("unlocked"))
        {
            levelButtons[7].interactable = true;
            lckedImage[7].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level9").Equals("unlocked"))
        {
            levelButtons[8].interactable = true;
            lckedImage[8].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level10").Equals("unlocked"))
        {
            levelButtons[9].interactable = true;
            lckedImage[9].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level11").Equals("unlocked"))
        {
            levelButtons[10].interactable = true;
            lckedImage[10].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level12").Equals("unlocked"))
        {
            levelButtons[11].interactable = true;
            lckedImage[11].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level13").Equals("unlocked"))
        {
            levelButtons[12].interactable = true;
            lckedImage[12].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level14").Equals("unlocked"))
        {
            levelButtons[13].interactable = true;
            lckedImage[13].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level15").Equals("unlocked"))
        {
            levelButtons[14].interactable = true;
            lckedImage[14].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level16").Equals("unlocked"))
        {
            levelButtons[15].interactable = true;
            lckedImage[15].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level17").Equals("unlocked"))
        {
            levelButtons[16].interactable = true;
            lckedImage[16].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level18").Equals("unlocked"))
        {
            levelButtons[17].interactable = true;
            lckedImage[17].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level19").Equals("unlocked"))
        {
            levelButtons[18].interactable = true;
            lckedImage[18].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level20").Equals("unlocked"))
        {
            levelButtons[19].interactable = true;
            lckedImage[19].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level21").Equals("unlocked"))
        {
            levelButtons[20].interactable = true;
            lckedImage[20].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level22").Equals("unlocked"))
        {
            levelButtons[21].interactable = true;
            lckedImage[21].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level23").Equals("unlocked"))
        {
            levelButtons[22].interactable = true;
            lckedImage[22].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level24").Equals("unlocked"))
        {
            levelButtons[23].interactable = true;
            lckedImage[23].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level25").Equals("unlocked"))
        {
            levelButtons[24].interactable = true;
            lckedImage[24].gameObject.SetActive(false);
        }
    }
    
    void Update()
    {
    }
}
