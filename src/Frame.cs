using UnityEngine;


public class Frame : MonoBehaviour
{
    public Unicycle cycle;

    void OnCollisionEnter(Collision c)
    {
        Debug.Log(string.Format("{0}",c));
        if(c.gameObject.layer == LayerMask.NameToLayer("Rope") || c.gameObject.layer == LayerMask.NameToLayer("Ground"))
        {
            cycle.Crash();
        }
    }
}
