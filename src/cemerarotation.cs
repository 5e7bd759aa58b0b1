using UnityEngine;

public class cemerarotation : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Each axis turns 0.7 degrees per second, whatever the frame rate.
        transform.Rotate(0.7f * Time.deltaTime, 0.7f * Time.deltaTime, 0.7f * Time.deltaTime);
    }
}
