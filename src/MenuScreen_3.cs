using UnityEngine;

/// <summary>
/// Save slot screen: fills its slot entries from the scanned saves on entry and updates them every
/// frame while shown; a click on a slot's slider focuses the slot, a drag on it scrolls the list.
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

    /// <summary>
    /// Slot entries, indexed by SlotData.slotId like slotSlider.
    /// </summary>
    public SlotData[] slots;

    /// <summary>
    /// Parent of the slot entries; a slider drag moves it along y.
    /// </summary>
    public Transform slotList;

    private bool dragStarted;
    private float dragY;

    public override void Initialize()
    {
        base.Initialize();

        for (int i = 0; i < slotSlider.Length; i++)
        {
            slotSlider[i].OnClick += Slider_Click;
            slotSlider[i].OnDrag += Slider_Drag;
        }
        // Once, while the slots still show their own colours: Init keeps them for UpdateSlot.
        foreach (SlotData slot in slots)
            slot.Init(this);
    }

    public override void OnEnter()
    {
        base.OnEnter();
        // LoadData leaves every slot unfocused.
        focusedId = -1;

        foreach (SlotData slot in slots)
        {
            slot.LoadData(menuScene.SaveGames[slot.slotId]);

            // Only saved games can be loaded.
            if (mode == Mode.Load && !slot.saveInfo.exists)
                slot.DisableSlot();
            else
                slot.EnableSlot();
        }
    }

    private void Update()
    {
        if (menuScene.CurrentScreen != ViolettMenuScene.MenuScreens.Load)
            return;

        foreach (SlotData slot in slots)
            slot.UpdateSlot();
    }

    void Slider_Click(InputPhase inputPhase, ButtonBase button)
    {
        switch (inputPhase)
        {
            case InputPhase.InputBegan:
                dragStarted = false;
                break;

            case InputPhase.InputEnded:
                // A release after a drag only ends the drag; without one the press was a click
                // that focuses the slider's slot.
                if (draggedSlot != null)
                    draggedSlot = null;
                else
                    Focus(System.Array.IndexOf(slotSlider, button));
                break;
        }
    }

    void Slider_Drag(Vector3 position, ButtonBase button)
    {
        // The press's first step gives the start height; each later step moves the list with the
        // pointer.
        if (dragStarted && position.y != dragY)
        {
            draggedSlot = button;
            slotList.position += new Vector3(0f, position.y - dragY, 0f);
        }
        dragStarted = true;
        dragY = position.y;
    }

    void Focus(int id)
    {
        if (focusedId != -1)
            slots[focusedId].FocusOff();

        focusedId = id;
        slots[focusedId].FocusOn();
    }
}
