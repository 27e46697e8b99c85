/*
 * Each physics step casts a ray from head along its forward direction, and hides both images while
 * the nearest hit is tagged "panel"; otherwise, including a miss, it shows them.
 */
using UnityEngine;
using UnityEngine.UI;

public class PointerOff : MonoBehaviour {

    public Transform head;
    public Image imL;
    public Image imR;

    void Start () {
    }
    
    void FixedUpdate ()
    {
        RaycastHit hit;
        // With no distance given, the ray has unlimited length.
        if (Physics.Raycast (head.position, head.forward, out hit)) {   
           
            if (hit.collider.tag == "panel")
            {
                imL.enabled = false;
                imR.enabled = false;
            }
            else
            {
                imL.enabled = true;
                imR.enabled = true;
            }

        } else {
            imL.enabled = true;
            imR.enabled = true;
        }
    }   
}
