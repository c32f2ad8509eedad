using UnityEngine;

/// <summary>
/// Inventory panel of the in-game GUI. The swipe-down shows it, and it is ignored while an item is held.
/// </summary>
public class GuiInventory : MonoBehaviour
{
    /// <summary>
    /// The item the player is holding, or null.
    /// </summary>
    public GuiViolettItem itemHeld;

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
