using UnityEngine;

public class Balanced : MonoBehaviour
{
    public Rigidbody rb;

    /// <summary>
    /// Hands rb to physics once something tagged "car" enters this trigger; nothing here makes it
    /// kinematic again.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    { 
        if (other.gameObject.tag == "car")
            {
            rb.isKinematic = false;
            }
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
