using UnityEngine;

public class Brakefalse : MonoBehaviour
{
    public Rigidbody RB;
    public Rigidbody RB2;
    public Rigidbody RB3;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Gives the three bodies back to physics, so forces and gravity move them again.
    /// </summary>
    public void brakefalse()
    {
        RB.isKinematic = false;
        RB2.isKinematic = false;
        RB3.isKinematic = false;

    }
}
