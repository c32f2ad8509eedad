using UnityEngine;

/// <summary>
/// Sits next to a Collider and passes on the pointer input TraceCollider sends to it, with itself
/// as the sender.
/// </summary>
public class BroadcastCollider : MonoBehaviour
{
    public delegate void InputEventHandler(InputPhase inputPhase, BroadcastCollider broadcastCollider);
    public delegate void DragInputEventHandler(Vector3 position, BroadcastCollider broadcastCollider);

    /// <summary>
    /// Focus, press and release of the pointer on this collider.
    /// </summary>
    public event InputEventHandler Input;

    /// <summary>
    /// World-space pointer position, every frame while this collider is pressed.
    /// </summary>
    public event DragInputEventHandler DragInput;

    /// <summary>
    /// Cursor icon shown while this collider has focus; read every frame, so it can be changed at any
    /// time.
    /// </summary>
    public AdventureItemHintIcon cursor = AdventureItemHintIcon.Arrow;

    public void RaiseInput(InputPhase inputPhase)
    {
        if (Input != null)
            Input(inputPhase, this);
    }

    public void RaiseDragInput(Vector3 position)
    {
        if (DragInput != null)
            DragInput(position, this);
    }
}
