using UnityEngine;

/// <summary>
/// Shows the cursor icon of the collider under the pointer, or a locked icon while a script holds
/// one (for example Grab during a drag).
/// </summary>
public class CursorScript : MonoBehaviour
{
    public static CursorScript Instance { get; private set; }

    /// <summary>
    /// Cursor textures indexed by AdventureItemHintIcon value; a missing entry shows the system cursor.
    /// </summary>
    public Texture2D[] icons;

    private bool locked;
    private AdventureItemHintIcon lockedIcon;
    private AdventureItemHintIcon currentIcon = AdventureItemHintIcon.Ignore;

    void Awake()
    {
        Instance = this;
    }

    public void LockCursor(AdventureItemHintIcon icon)
    {
        locked = true;
        lockedIcon = icon;
    }

    public void UnlockCursor()
    {
        locked = false;
    }

    // After Update, so icons changed by this frame's input handlers are shown.
    void LateUpdate()
    {
        AdventureItemHintIcon icon = AdventureItemHintIcon.Arrow;

        if (locked)
            icon = lockedIcon;
        else if (TraceCollider.Instance != null && TraceCollider.Instance.Focused != null)
            icon = TraceCollider.Instance.Focused.cursor;

        // Ignore leaves the cursor as it is.
        if (icon == AdventureItemHintIcon.Ignore || icon == currentIcon)
            return;

        currentIcon = icon;
        int i = (int)icon;
        Cursor.SetCursor(icons != null && i < icons.Length ? icons[i] : null, Vector2.zero, CursorMode.Auto);
    }
}
