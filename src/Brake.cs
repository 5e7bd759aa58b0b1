using UnityEngine;

public class Brake : MonoBehaviour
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
    /// Kinematic bodies ignore forces and gravity, which holds all three parts in place;
    /// Brakefalse.brakefalse reverses this.
    /// </summary>
    public void brake()
    {
        RB.isKinematic = true;
        RB2.isKinematic = true;
        RB3.isKinematic = true;

    }
}
