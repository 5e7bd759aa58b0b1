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
        // Only the z step is scaled by deltaTime. At 60 fps, x and y turn 42 degrees per second
        // while z turns 0.7.
        transform.Rotate(0.7f, 0.7f, 0.7f * Time.deltaTime);
    }
}
