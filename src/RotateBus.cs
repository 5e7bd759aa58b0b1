/*
 * Runs a three-bus picker. Next, prev and Select find the shown bus by checking activeSelf in
 * turn, so they expect only one bus to be active at a time. Next cycles yellow, red, blue and back
 * to yellow, and prev goes the other way. Both show img1 while an unbought red bus is on view and
 * img2 for an unbought blue bus. Select saves the shown bus as PlayerPrefs "color" (1 yellow, 2
 * red, 3 blue), buying red or blue from the stored "score" if it is not yet owned. Start reads
 * "color" to restore which bus is shown.
 */
using UnityEngine;
using UnityEngine.UI;
public class RotateBus : MonoBehaviour
{
    public GameObject yellowbus;
    public GameObject redbus;
    public GameObject bluebus;
    public GameObject notEnoughPanel;
    public GameObject carselect;
    public GameObject levelspanel;
    public GameObject home;
    public Button selectBtn;
       
    public GameObject img1;
    public GameObject img2;
    /// <summary>
    /// Copy of PlayerPrefs "score", refreshed every frame by Update and used only for the price
    /// checks in Select.
    /// </summary>
    int scores;
    void Start()
    {
        // Missing keys are created as 0, so red and blue start unbought and the score starts
        // empty; existing values are left alone.
        if (!PlayerPrefs.HasKey("score"))
        {
            PlayerPrefs.SetInt("score", 000);
        }
        if (!PlayerPrefs.HasKey("Car_2"))
        {
            PlayerPrefs.SetInt("Car_2", 0);
        }
        if (!PlayerPrefs.HasKey("Car_3"))
        {
            PlayerPrefs.SetInt("Car_3", 0);
        }
        scores = PlayerPrefs.GetInt("score");
        // If "color" is missing or outside 1 to 3, no branch runs and the buses keep the active
        // states set in the scene.
        if (PlayerPrefs.GetInt("color") == 1)
        {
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
        else
        {

        }

    }

    void Update()
    {
        scores = PlayerPrefs.GetInt("score");

    }


    /// <summary>
    /// Acts on the first active bus in the order yellow, red, blue; if none is active, nothing
    /// changes.
    /// </summary>
    public void Next()
    {
        if (yellowbus.activeSelf == true)
        {
            if (PlayerPrefs.GetInt("Car_2") == 0)
            {
                redbus.SetActive(true);
               
                img1.SetActive(true);
                img2.SetActive(false);

                yellowbus.SetActive(false);
                bluebus.SetActive(false);
            }
            else
            {
                redbus.SetActive(true);

               
                img1.SetActive(false);
                img2.SetActive(false);

                yellowbus.SetActive(false);
                bluebus.SetActive(false);
            }
           
        }
        else if (redbus.activeSelf == true)
        {

            if (PlayerPrefs.GetInt("Car_3") == 0)
            {
                bluebus.SetActive(true);
               
                img1.SetActive(false);
                    img2.SetActive(true);
                
                redbus.SetActive(false);
                yellowbus.SetActive(false);
            }
            else
            {
                bluebus.SetActive(true);
               
                img1.SetActive(false);
                img2.SetActive(false);
                redbus.SetActive(false);
                yellowbus.SetActive(false);
            }
            
        }
        else if (bluebus.activeSelf == true)
        {

            // Both branches show the free yellow bus with both lock images hidden, so the Car_4
            // value makes no difference here.
            if (PlayerPrefs.GetInt("Car_4") == 0)
            {
                yellowbus.SetActive(true);
               

                img2.SetActive(false);
                    img1.SetActive(false);
               
                    
              
                
                bluebus.SetActive(false);
                redbus.SetActive(false);
            }
            else
            {
                yellowbus.SetActive(true);
               

                img2.SetActive(false);
                img1.SetActive(false);



                bluebus.SetActive(false);
                redbus.SetActive(false);
            }

        }

        else { }
    }
    /// <summary>
    /// Reverse of Next: yellow goes to blue, blue to red and red to yellow, with the same lock
    /// images for unbought red and blue.
    /// </summary>
    public void prev()
    {
        if (yellowbus.activeSelf == true)
        {
            if (PlayerPrefs.GetInt("Car_3") == 0)
            {
                bluebus.SetActive(true);
                
               
                    img2.SetActive(true);
                    img1.SetActive(false);
                
               
                yellowbus.SetActive(false);
                redbus.SetActive(false);
            }
            else
            {
                bluebus.SetActive(true);
                

                img2.SetActive(false);
                img1.SetActive(false);

                yellowbus.SetActive(false);
                redbus.SetActive(false);
            }
        
        }
        else if (bluebus.activeSelf == true)
        {
            if (PlayerPrefs.GetInt("Car_2") == 0)
            {
                redbus.SetActive(true);
              
                img1.SetActive(true);
                img2.SetActive(false);
                

                bluebus.SetActive(false);
                yellowbus.SetActive(false);
            }
            else
            {
                redbus.SetActive(true);
               

                img1.SetActive(false);
                img2.SetActive(false);



                bluebus.SetActive(false);
                yellowbus.SetActive(false);
            }

        }
        else if (redbus.activeSelf == true)
        {
            // Yellow needs no ownership check, so both lock images are hidden.
            yellowbus.SetActive(true);

            img1.SetActive(false);
            img2.SetActive(false);

            redbus.SetActive(false);
            bluebus.SetActive(false);

        }
        else { }
    }

    /// <summary>
    /// Yellow is always selectable. Red and blue are selected directly once their Car_ flag is 1;
    /// otherwise they are bought if scores covers the price. Example: with score 1800 and red
    /// shown, the first press stores 300 and sets Car_2 to 1 and color to 2, then opens the level
    /// list. Later presses select red at no cost.
    /// </summary>
    public void Select()
    {
        if (yellowbus.activeSelf == true)
        {
            PlayerPrefs.SetInt("color", 1);
            levelspanel.SetActive(true);
            carselect.SetActive(false);


            img1.SetActive(false);
            img2.SetActive(false);


        }
        else if (redbus.activeSelf == true)
        {
            if (PlayerPrefs.GetInt("Car_2") == 1)
            {
                PlayerPrefs.SetInt("color", 2);
                levelspanel.SetActive(true);
                carselect.SetActive(false);

                img1.SetActive(false);
                img2.SetActive(false);
            }
            else if (scores >= 1500)
            {
                // The test above uses the cached scores, but the new total is computed from a
                // fresh read of "score".
                PlayerPrefs.SetInt("score",(PlayerPrefs.GetInt("score") - 1500));
                Debug.Log(scores + "prev yellow");
                PlayerPrefs.SetInt("Car_2", 1);
                PlayerPrefs.SetInt("color", 2);
                levelspanel.SetActive(true);
                carselect.SetActive(false);

                img1.SetActive(false);
                img2.SetActive(false);


            }
            else
            {
                // Below the price nothing is saved, and the picker stays open behind
                // notEnoughPanel.
                notEnoughPanel.SetActive(true);
            }
        }
        else if (bluebus.activeSelf == true)
        {
            if (PlayerPrefs.GetInt("Car_3") == 1)
            {
                PlayerPrefs.SetInt("color", 3);
                levelspanel.SetActive(true);
                carselect.SetActive(false);

                img2.SetActive(false);
                img1.SetActive(false);


            }
            else if (scores >= 2500)
            {
                PlayerPrefs.SetInt("score", (PlayerPrefs.GetInt("score") - 2500));
                Debug.Log(scores + "prev yellow");
                PlayerPrefs.SetInt("Car_3", 1);
                PlayerPrefs.SetInt("color", 3);
                levelspanel.SetActive(true);
                carselect.SetActive(false);

                img2.SetActive(false);
                img1.SetActive(false);


            }
            else
            {
                notEnoughPanel.SetActive(true);
            }
        }
        else
        {
            // Reached only when no bus is active.
            notEnoughPanel.SetActive(true);

        }
    }
    public void Back()
    {
        home.SetActive(true);
        carselect.SetActive(false);
    }
}
