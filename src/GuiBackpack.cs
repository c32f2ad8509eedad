using UnityEngine;

/// <summary>
/// Backpack button of the in-game GUI, hidden while the inventory is open.
/// </summary>
public class GuiBackpack : MonoBehaviour
{
    /// <summary>
    /// SuperGui.SetInput switches its collider, since it sits in front of the input blocker.
    /// </summary>
    public ButtonBase button;

    public bool visible
    {
        get
        {
            return base.gameObject.activeSelf;
        }
        set
        {
            base.gameObject.SetActive(value);
        }
    }
}
