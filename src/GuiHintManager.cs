using UnityEngine;

/// <summary>
/// Shows the gesture hint when the player used an item with the wrong gesture, e.g. clicked what must be
/// dragged.
/// </summary>
public class GuiHintManager : MonoBehaviour
{
    public const AdvenutreItemInputHintType DRAG = AdvenutreItemInputHintType.Drag;

    /// <summary>
    /// Seconds a hint stays on screen.
    /// </summary>
    private const float HintTime = 2f;

    public GameObject dragHint;

    /// <summary>
    /// Shows the hint of the given gesture for HintTime seconds; None hides it.
    /// </summary>
    public void SetInputHint(AdvenutreItemInputHintType hint)
    {
        this.dragHint.SetActive(hint == AdvenutreItemInputHintType.Drag);
        base.CancelInvoke("HideHint");
        base.Invoke("HideHint", HintTime);
    }

    private void HideHint()
    {
        this.dragHint.SetActive(false);
    }
}
