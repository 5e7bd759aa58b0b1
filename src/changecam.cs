/*
 * Toggles between two sets of objects: rcc1 alone, or rcc2, rcc3 and rcc4 together.
 */
using UnityEngine;

public class changecam : MonoBehaviour
{
    public GameObject rcc1;
    public GameObject rcc2;
    public GameObject rcc3;
    public GameObject rcc4;
    
    public void ChangeCamera()
    {
        // rcc2 is checked first. If neither rcc1 nor rcc2 is active, nothing changes, because only
        // those two decide the switch.
        if(rcc2.activeSelf == true)
        {
            rcc1.SetActive(true);
            rcc2.SetActive(false);
            rcc3.SetActive(false);
            rcc4.SetActive(false);
            print("haha");

        }
        else if (rcc1.activeSelf == true)
        {
            print("hehe");

            rcc2.SetActive(true);
            rcc3.SetActive(true);
            rcc4.SetActive(true);
            rcc1.SetActive(false);
        }
        
    }
}
