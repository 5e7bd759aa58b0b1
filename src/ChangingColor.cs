/*
 * Switches which of five alternative objects is shown in each of six groups (p, ppp, pppp, s, sss,
 * ssss), and records the chosen color name in a static string. Each public color method picks one
 * slot number, activates that slot in every group and deactivates the other four. After any call,
 * one object per group is left active, and all groups agree on the same slot. The methods take no
 * parameters and share no state besides bodyColor, so they can be called in any order and
 * repeatedly.
 */
using UnityEngine;

public class ChangingColor : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by every ChangingColor instance and readable as
    /// ChangingColor.bodyColor from other classes. It stays null until one of the color methods
    /// runs, and afterwards holds Red, Yellow, Blue, White or Black.
    /// </summary>
    public static string bodyColor;
    /// <summary>
    /// First group: slot 1 goes with Red, 2 Yellow, 3 Blue, 4 White and 5 Black, and the same
    /// numbering holds for the ppp, pppp, s, sss and ssss groups below.
    /// </summary>
    public GameObject p1;
    public GameObject p2;
    public GameObject p3;
    public GameObject p4;
    public GameObject p5;
    public GameObject ppp1;
    public GameObject ppp2;
    public GameObject ppp3;
    public GameObject ppp4;
    public GameObject ppp5;
    public GameObject pppp1;
    public GameObject pppp2;
    public GameObject pppp3;
    public GameObject pppp4;
    public GameObject pppp5;
    public GameObject s1;
    public GameObject s2;
    public GameObject s3;
    public GameObject s4;
    public GameObject s5;
    public GameObject sss1;
    public GameObject sss2;
    public GameObject sss3;
    public GameObject sss4;
    public GameObject sss5;
    public GameObject ssss1;
    public GameObject ssss2;
    public GameObject ssss3;
    public GameObject ssss4;
    public GameObject ssss5;
    /// <summary>
    /// Shows slot 1 of every group. All six groups are written, so a slot left active by an earlier
    /// call, such as p4 after White1, is turned off here.
    /// </summary>
    public void Red1()
    {
        bodyColor = "Red";

        // Setting every member of the group, not just the new one, is what keeps a single slot
        // visible. The order within a group has no effect because each call targets a different
        // object.
        p1.SetActive(true);
        p2.SetActive(false);
        p3.SetActive(false);
        p4.SetActive(false);
        p5.SetActive(false);

        ppp1.SetActive(true);
        ppp2.SetActive(false);
        ppp3.SetActive(false);
        ppp4.SetActive(false);
        ppp5.SetActive(false);


        pppp1.SetActive(true);
        pppp2.SetActive(false);
        pppp3.SetActive(false);
        pppp4.SetActive(false);
        pppp5.SetActive(false);
        s1.SetActive(true);
        s2.SetActive(false);
        s3.SetActive(false);
        s4.SetActive(false);
        s5.SetActive(false);

        sss1.SetActive(true);
        sss2.SetActive(false);
        sss3.SetActive(false);
        sss4.SetActive(false);
        sss5.SetActive(false);

        ssss1.SetActive(true);
        ssss2.SetActive(false);
        ssss3.SetActive(false);
        ssss4.SetActive(false);
        ssss5.SetActive(false);
    }
    /// <summary>
    /// Same pattern for slot 2; for example, after Yeloow1, p2, ppp2, pppp2, s2, sss2 and ssss2 are
    /// active and bodyColor is Yellow.
    /// </summary>
    public void Yeloow1()
    {
        bodyColor = "Yellow";

        p2.SetActive(true);
        p1.SetActive(false);
        p3.SetActive(false);
        p4.SetActive(false);
        p5.SetActive(false);


        ppp2.SetActive(true);
        ppp1.SetActive(false);
        ppp3.SetActive(false);
        ppp4.SetActive(false);
        ppp5.SetActive(false);

        pppp2.SetActive(true);
        pppp1.SetActive(false);
        pppp3.SetActive(false);
        pppp4.SetActive(false);
        pppp5.SetActive(false);
        s2.SetActive(true);
        s1.SetActive(false);
        s3.SetActive(false);
        s4.SetActive(false);
        s5.SetActive(false);

        sss2.SetActive(true);
        sss1.SetActive(false);
        sss3.SetActive(false);
        sss4.SetActive(false);
        sss5.SetActive(false);

        ssss2.SetActive(true);
        ssss1.SetActive(false);
        ssss3.SetActive(false);
        ssss4.SetActive(false);
        ssss5.SetActive(false);
    }
    /// <summary>
    /// Slot 3, Blue. If any of the thirty fields is left unassigned in the Inspector, the method
    /// throws partway through and leaves the earlier groups already switched.
    /// </summary>
    public void Blue1()
    {
        bodyColor = "Blue";


        p3.SetActive(true);
        p2.SetActive(false);
        p1.SetActive(false);
        p4.SetActive(false);
        p5.SetActive(false);

        ppp3.SetActive(true);
        ppp2.SetActive(false);
        ppp1.SetActive(false);
        ppp4.SetActive(false);
        ppp5.SetActive(false);


        pppp3.SetActive(true);
        pppp2.SetActive(false);
        pppp1.SetActive(false);
        pppp4.SetActive(false);
        pppp5.SetActive(false);
        s3.SetActive(true);
        s2.SetActive(false);
        s1.SetActive(false);
        s4.SetActive(false);
        s5.SetActive(false);

        sss3.SetActive(true);
        sss2.SetActive(false);
        sss1.SetActive(false);
        sss4.SetActive(false);
        sss5.SetActive(false);

        ssss3.SetActive(true);
        ssss2.SetActive(false);
        ssss1.SetActive(false);
        ssss4.SetActive(false);
        ssss5.SetActive(false);

    }
    /// <summary>
    /// Slot 4, White, with the same six-group pattern.
    /// </summary>
    public void White1()
    {
        bodyColor = "White";


        p4.SetActive(true);
        p2.SetActive(false);
        p3.SetActive(false);
        p1.SetActive(false);
        p5.SetActive(false);

        ppp4.SetActive(true);
        ppp2.SetActive(false);
        ppp3.SetActive(false);
        ppp1.SetActive(false);
        ppp5.SetActive(false);


        pppp4.SetActive(true);
        pppp2.SetActive(false);
        pppp3.SetActive(false);
        pppp1.SetActive(false);
        pppp5.SetActive(false);
        s4.SetActive(true);
        s2.SetActive(false);
        s3.SetActive(false);
        s1.SetActive(false);
        s5.SetActive(false);
        sss4.SetActive(true);
        sss2.SetActive(false);
        sss3.SetActive(false);
        sss1.SetActive(false);
        sss5.SetActive(false);

        ssss4.SetActive(true);
        ssss2.SetActive(false);
        ssss3.SetActive(false);
        ssss1.SetActive(false);
        ssss5.SetActive(false);

    }

    /// <summary>
    /// Slot 5, Black; bodyColor is assigned before any object is touched.
    /// </summary>
    public void Black1()
    {
        bodyColor = "Black";


        p5.SetActive(true);
        p2.SetActive(false);
        p3.SetActive(false);
        p4.SetActive(false);
        p1.SetActive(false);

        ppp5.SetActive(true);
        ppp2.SetActive(false);
        ppp3.SetActive(false);
        ppp4.SetActive(false);
        ppp1.SetActive(false);


        pppp5.SetActive(true);
        pppp2.SetActive(false);
        pppp3.SetActive(false);
        pppp4.SetActive(false);
        pppp1.SetActive(false);
        s5.SetActive(true);
        s2.SetActive(false);
        s3.SetActive(false);
        s4.SetActive(false);
        s1.SetActive(false);

        sss5.SetActive(true);
        sss2.SetActive(false);
        sss3.SetActive(false);
        sss4.SetActive(false);
        sss1.SetActive(false);

        ssss5.SetActive(true);
        ssss2.SetActive(false);
        ssss3.SetActive(false);
        ssss4.SetActive(false);
        ssss1.SetActive(false);

    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
