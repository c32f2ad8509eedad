using UnityEngine;

/// <summary>
/// Amulet panel of the in-game GUI, shown with the inventory by the swipe-down.
/// </summary>
public class GuiAmulet : MonoBehaviour
{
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
