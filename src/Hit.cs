/*
 * Turns this object's first three materials red when it collides with an object tagged "car". Each
 * frame it sets its own tag to "Untagged" while trigger.r1 is true and to "hit" otherwise.
 */
using UnityEngine;

public class Hit : MonoBehaviour
{
    private Renderer rend;
    public void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "car")
        {
            // The renderer needs at least three materials, or indexing throws.
            rend.materials[0].color = Color.red;
            rend.materials[1].color = Color.red;
            rend.materials[2].color = Color.red;
        }

    }
    void Start()
    {
        rend = GetComponent<Renderer>();
    }

    // Update is called once per frame
    void Update()
    {
        if (trigger.r1 == true)
        {
            transform.tag = "Untagged";
        }
        else
        {
            transform.tag = "hit";
        }
    }
}
