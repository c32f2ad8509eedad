/*
 * Fades an inventory item's counter sprites by its place in the scrolling strip. In the show
 * state, OnMoving turns the item's distance from the mover's x into an alpha for SetAlpha, which
 * tints each counter and sets visible; the visible setter also switches the collider. When a move
 * ends the item goes to instant movement and the show state.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class GuiViolettItem : GuiViolettSlot
{
    public ButtonBase button;

    public GuiViolettItem()
    {
    }

    protected override void Start()
    {
        base.Start();
        return;
    }

    /// <summary>
    /// Any alpha above 0 shows the item, and 0 or less hides it, collider included.
    /// </summary>
    public void SetAlpha(float val)
    {
        foreach (Sprite item in this.counters)
        {
            Color color = item.renderer.material.color;
            color.a = val;
            item.renderer.material.color = color;
        }
        if (val > 0f)
        {
            this.visible = true;
        }
        else
        {
            this.visible = false;
        }
        return;
    }

    public override bool visible
    {
        get
        {
            return _visible;
        }

        set
        {
            this._visible = value;
            foreach (Sprite item in this.counters)
            {
                item.renderer.enabled = value;
            }
            base.collider.enabled = value;
            return;
        }
    }

    protected override void ChangeState(GuiViolettBase.State state)
    {
        base.ChangeState(state);
        return;
    }

    protected override void OnMoving()
    {
        if (this.state == GuiViolettBase.State.hide)
        {
            base.OnMoving();
        }
        if (this.state == GuiViolettBase.State.show)
        {
            float alpha;
            // index times 12 is the item's offset, so with mover x -36 and three per side, index 5
            // gives 24, under 30, so alpha 1; index 7 gives 48 and 1 - 18/12 = -0.5 at y 0, which
            // hides it.
            float distance = Mathf.Abs(this.inventory.mover.transform.localPosition.x + this.index * 12);
            float offsetY = Mathf.Abs(this.transform.localPosition.y);
            if (distance < 12 * this.inventory.mover.ITEMS_VISIBLE_ON_SIDE - 6f)
            {
                alpha = 1f;
            }
            else
            {
                // The first and last items start fading 6 units further out.
                if (this.index == 0 | this.index == this.inventory.items.Count - 1)
                {
                    alpha = 1f - (distance - 12 * this.inventory.mover.ITEMS_VISIBLE_ON_SIDE) / 12f;
                }
                else
                {
                    alpha = 1f - (distance - (12 * this.inventory.mover.ITEMS_VISIBLE_ON_SIDE - 6f)) / 12f;
                }
                alpha += offsetY * 0.1f;
            }
            this.SetAlpha(alpha);
        }
        return;
    }

    protected override void OnMoveEnd()
    {
        base.OnMoveEnd();
        this.movement = GuiViolettBase.Movement.instant;
        this.state = GuiViolettBase.State.show;
        return;
    }

    protected override void Update()
    {
        base.Update();
        return;
    }
}
