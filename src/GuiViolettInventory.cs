using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Item strip of the inventory: places each item on the mover's node of its index, marks the item
/// whose button is pressed as held and turns a drag on the items into the mover's scroll.
/// </summary>
public class GuiViolettInventory : GuiInventory
{
    public List<GuiViolettItem> items;

    public GuiViolettMover mover;

    /// <summary>
    /// Sprite frame names of the digits 0 to 9, indexed by digit.
    /// </summary>
    public string[] numbers;

    private bool dragStarted;
    private float dragX;
    private float dragStep;

    private void Start()
    {
        foreach (GuiViolettItem item in this.items)
        {
            GuiViolettItem held = item;
            item.button.OnClick += (inputPhase, button) => this.OnItemInput(inputPhase, held);
            item.button.OnDrag += this.OnItemDrag;
        }
    }

    private void OnItemInput(InputPhase inputPhase, GuiViolettItem item)
    {
        if (inputPhase == InputPhase.InputBegan)
        {
            this.itemHeld = item;
            // While held the mover neither glides nor snaps; the drag steps scroll it.
            this.mover.holding = true;
            this.dragStarted = false;
            this.dragStep = 0f;
        }
        else if (inputPhase == InputPhase.InputEnded)
        {
            this.itemHeld = null;
            this.mover.holding = false;
            // The last step's move goes on as the mover's power, so the strip glides on and snaps to
            // a slot.
            this.mover.SetPower(this.dragStep);
        }
    }

    /// <summary>
    /// The press's first step gives the start; each later step scrolls the strip by the pointer's
    /// move along it.
    /// </summary>
    private void OnItemDrag(Vector3 position, ButtonBase button)
    {
        if (this.dragStarted)
        {
            this.dragStep = position.x - this.dragX;
            this.mover.Scroll(this.dragStep);
        }
        this.dragStarted = true;
        this.dragX = position.x;
    }

    /// <summary>
    /// Slot index i goes to node i, which the mover centres at x = -12 * i. Slots reset their index to
    /// -1 in Start, so they are placed here once they have started.
    /// </summary>
    private void Update()
    {
        for (int i = 0; i < this.items.Count; i++)
        {
            if (this.items[i].index != i)
            {
                this.items[i].index = i;
                this.items[i].destination = this.mover.nodes[i];
            }
        }
    }
}
