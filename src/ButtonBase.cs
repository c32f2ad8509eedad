using UnityEngine;

/// <summary>
/// Clickable element driven by the input of the BroadcastCollider on its GameObject: each phase
/// calls its virtual handler and then raises OnClick with the phase.
/// </summary>
public class ButtonBase : MonoBehaviour
{
    public event OnButtonClick OnClick;

    private bool isEnabled = true;

    public virtual void Start()
    {
        GetComponent<BroadcastCollider>().Input += Collider_Input;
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
}
