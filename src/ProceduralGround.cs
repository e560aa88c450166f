using UnityEngine;

public class ProceduralGround : MonoBehaviour
{
    /// <summary>
    /// The ground is on the Ground layer, which ends a run when the player touches it.
    /// </summary>
    public void Init()
    {
        gameObject.layer = LayerMask.NameToLayer("Ground");
    }
}
