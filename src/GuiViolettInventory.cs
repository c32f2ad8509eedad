using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Item strip of the inventory: places each item on the mover's node of its index and marks the item
/// whose button is pressed as held.
/// </summary>
public class GuiViolettInventory : GuiInventory
{
    public List<GuiViolettItem> items;

    public GuiViolettMover mover;

    /// <summary>
    /// Sprite frame names of the digits 0 to 9, indexed by digit.
    /// </summary>
    public string[] numbers;

    private void Start()
    {
        foreach (GuiViolettItem item in this.items)
        {
            GuiViolettItem held = item;
            item.button.OnClick += (inputPhase, button) => this.OnItemInput(inputPhase, held);
        }
    }

    private void OnItemInput(InputPhase inputPhase, GuiViolettItem item)
    {
        if (inputPhase == InputPhase.InputBegan)
        {
            this.itemHeld = item;
        }
        else if (inputPhase == InputPhase.InputEnded)
        {
            this.itemHeld = null;
        }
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
