using UnityEngine;

/// <summary>
/// Clickable element driven by the input of the BroadcastCollider on its GameObject: each phase
/// calls its virtual handler and then raises OnClick with the phase; drag positions are passed on
/// by OnDrag.
/// </summary>
public class ButtonBase : MonoBehaviour
{
    public event OnButtonClick OnClick;

    /// <summary>
    /// World-space pointer position, every frame while the button is pressed.
    /// </summary>
    public event OnButtonDrag OnDrag;

    private bool isEnabled = true;

    public virtual void Start()
    {
        GetComponent<BroadcastCollider>().Input += Collider_Input;
        GetComponent<BroadcastCollider>().DragInput += Collider_DragInput;
    }

    public virtual void Initialize()
    {
    }

    /// <summary>
    /// Switches the collider; a disabled button ignores any input still arriving.
    /// </summary>
    public virtual void SetEnable(bool state)
    {
        isEnabled = state;
        collider.enabled = state;
    }

    public virtual void OnFocusOn()
    {
    }

    public virtual void OnFocusOff()
    {
    }

    public virtual void OnBegin()
    {
    }

    public virtual void OnEnded()
    {
    }

    private void Collider_Input(InputPhase inputPhase, BroadcastCollider broadcastCollider)
    {
        if (!isEnabled)
            return;

        switch (inputPhase)
        {
            case InputPhase.FocusOn:
                OnFocusOn();
                break;
            case InputPhase.FocusOff:
                OnFocusOff();
                break;
            case InputPhase.InputBegan:
                OnBegin();
                break;
            case InputPhase.InputEnded:
                OnEnded();
                break;
        }

        if (OnClick != null)
            OnClick(inputPhase, this);
    }

    private void Collider_DragInput(Vector3 position, BroadcastCollider broadcastCollider)
    {
        if (isEnabled && OnDrag != null)
            OnDrag(position, this);
    }
}
