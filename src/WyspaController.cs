using UnityEngine;

/// <summary>
/// Island controller: hands the heroine back to walkmesh navigation when she is idle again after
/// jumping off the grasshopper boat.
/// </summary>
public class WyspaController : MonoBehaviour
{
    public NPCController npcController;
    public AttachedToObject grasshopperBridge;

    /// <summary>
    /// Called on every animator move while she stands idle after the jump, so the first call stops
    /// the bridge's updates: no further calls come until she boards again.
    /// </summary>
    public void AttachToWalkmesh()
    {
        grasshopperBridge.EnableUpdate(false);
        npcController.EnableController();
        npcController.SetPosition(npcController.transform.position);
    }
}
