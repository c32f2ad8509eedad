/*
 * Shows an inventory slot's count as sprite digits and fades the slot while it travels to a
 * destination. Start collects the child Sprite components as counters, sets counters 0 to 2 to the
 * inventory's zero frame and draws the count. Update redraws only when count differs from the last
 * drawn value, capping it at 99 first. While moving, alpha is a tenth of the remaining x plus y
 * distance; once stopped the slot switches to instant movement and the show state.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class GuiViolettSlot : GuiViolettBase
{
    /// <summary>
    /// Two digit sprites suffice for any count up to this cap.
    /// </summary>
    protected const int MAX_ITEMS = 99;

    public Sprite[] counters;

    public int count;

    public int index;

    /// <summary>
    /// Value last drawn; Update redraws whenever count differs from it.
    /// </summary>
    protected int _count;

    public int ID;

    public GuiViolettInventory inventory;

    protected bool _visible = true;

    public GuiViolettSlot()
    {
    }

    protected override void Start()
    {
        base.Start();
        // Needs at least three Sprite components here or in children, or the indexing below
        // throws.
        this.counters = base.gameObject.GetComponentsInChildren<Sprite>();
        this.counters[0].ChangeFrame(this.inventory.numbers[0], true, false);
        this.counters[1].ChangeFrame(this.inventory.numbers[0], true, false);
        this.counters[2].ChangeFrame(this.inventory.numbers[0], true, false);
        this.ChangeCounterFrame();
        this._count = this.count;
        this.index = -1;
        return;
    }

    protected virtual void SetAlpha()
    {
    }

    private void SetAlpha(float val)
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

    public virtual bool visible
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
        base.OnMoving();
        float distanceX = Mathf.Abs(this.transform.position.x - this.destination.transform.position.x);
        float distanceY = Mathf.Abs(this.transform.position.y - this.destination.transform.position.y);
        // A 6-unit x and 4-unit y gap give alpha 1; at zero gap the slot hides.
        this.SetAlpha((distanceX + distanceY) * 0.1f);
        return;
    }

    protected override void OnMoveEnd()
    {
        base.OnMoveEnd();
        return;
    }

    protected override void OnStaing()
    {
        base.OnStaing();
        this.movement = GuiViolettBase.Movement.instant;
        this.state = GuiViolettBase.State.show;
        return;
    }

    protected override void Update()
    {
        base.Update();
        // A count of 120 is cut to 99, drawn and remembered, so the next frame sees no change.
        if (this._count != this.count)
        {
            if (this.count > MAX_ITEMS)
            {
                this.count = MAX_ITEMS;
            }
            this.ChangeCounterFrame();
            this._count = this.count;
        }
        return;
    }

    protected void ChangeCounterFrame()
    {
        // Negative counts hide both digit sprites.
        if (this.count > -1)
        {
            string text = this.count.ToString();
            char[] chars = text.ToCharArray();
            int[] digits = new int[chars.Length];
            for (int i = 0; i < chars.Length; i++)
            {
                // count is at least 0 here, so each character is one digit indexing
                // inventory.numbers.
                digits[i] = int.Parse(chars[i].ToString());
            }
            // 7 shows 7 alone, 42 shows 4 and 2, 10 shows 1 and 0, and 0 hides both.
            if (digits.Length != 1)
            {
                this.counters[1].gameObject.SetActive(true);
                this.counters[1].ChangeFrame(this.inventory.numbers[digits[0]], true, false);
            }
            else if (digits[0] == 0)
            {
                this.counters[1].gameObject.SetActive(false);
            }
            else
            {
                this.counters[1].gameObject.SetActive(true);
                this.counters[1].ChangeFrame(this.inventory.numbers[digits[0]], true, false);
            }
            if (digits.Length > 1)
            {
                // The second digit, 0 included, goes on counter 2.
                this.counters[2].gameObject.SetActive(true);
                this.counters[2].ChangeFrame(this.inventory.numbers[digits[1]], true, false);
            }
            else
            {
                this.counters[2].gameObject.SetActive(false);
            }
        }
        else
        {
            this.counters[1].gameObject.SetActive(false);
            this.counters[2].gameObject.SetActive(false);
        }
        return;
    }
}
