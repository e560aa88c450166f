/*
 * Crashes the linked unicycle when this frame touches anything on the Rope or Ground layers.
 */
using UnityEngine;


public class Frame : MonoBehaviour
{
    public Unicycle cycle;

    void OnCollisionEnter(Collision c)
    {
        Debug.Log(c);
        if(c.gameObject.layer == LayerMask.NameToLayer("Rope") || c.gameObject.layer == LayerMask.NameToLayer("Ground"))
        {
            cycle.Crash();
        }
    }
}
