using UnityEngine;

/// <summary>
/// Save slot screen: the slots' slider buttons and which slot is focused or dragged.
/// </summary>
public class MenuScreen_3 : MenuScreen
{
    /// <summary>
    /// What picking a slot does.
    /// </summary>
    public enum Mode
    {
        Load,
        Save,
    }

    public Mode mode;

    /// <summary>
    /// Slot with focus, -1 when none.
    /// </summary>
    public int focusedId = -1;

    /// <summary>
    /// Slider button of each slot, indexed by SlotData.slotId.
    /// </summary>
    public ButtonBase[] slotSlider;

    /// <summary>
    /// Slider button being dragged, null when none.
    /// </summary>
    public ButtonBase draggedSlot;
}
