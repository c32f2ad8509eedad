using UnityEngine;

/// <summary>
/// The heroine's controller. Besides walking she rides things (AttachedToObject), which move her through
/// her controller's events and call back here when a ride ends.
/// </summary>
public class ViolettController : NPCController
{
    private AttachedToObject leftObject;

    /// <summary>
    /// Turns her so her up axis is normal (normalised), keeping her heading.
    /// </summary>
    public void OverrideNormal(Vector3 normal)
    {
        Vector3 up = normal.normalized;
        Vector3 forward = Vector3.Cross(Vector3.Cross(up, transform.forward), up);
        transform.rotation = Quaternion.LookRotation(forward, up);
    }

    /// <summary>
    /// The elevator is down: she is in the small boat, which keeps carrying her.
    /// </summary>
    public void OnElevatorDownFinished()
    {
    }

    /// <summary>
    /// The ridden object has handed her back: it stops getting her updates and she walks again.
    /// </summary>
    public void OnGoingOutFinished(AttachedToObject source)
    {
        source.EnableUpdate(false);
        leftObject = source;
        EnableController();
    }

    /// <summary>
    /// The forced jump has landed: she stands at the far entry of the bridge she left (AB lands on EntryB,
    /// BA on EntryA).
    /// </summary>
    public void OnForceJumpFinished(ForceJumpDirection dir)
    {
        ForceJumpBridge bridge = leftObject as ForceJumpBridge;
        if (bridge != null)
            SetPosition(dir == ForceJumpDirection.DIRECTION_AB ? bridge.EntryB.position : bridge.EntryA.position);
    }
}
