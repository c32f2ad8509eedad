/*
 * Scrolls the inventory strip by moving Target along local x, where x = -(12 × index) centres that
 * item. Each frame the ChangeState override runs first: with few items Target is pinned at the
 * left spring point, otherwise, while holding is false, UpdatePower pulls Target back inside the
 * spring bounds or lets power decay and snaps to the nearest item. The base class then eases this
 * transform toward Target. Scroll keeps Target within the hard bounds 0 and -12 × (count - 1).
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using System.Collections.Generic;

public class GuiViolettMover : GuiViolettMoverBase
{
    /// <summary>
    /// SetPower clamps to this; the spring branches lerp toward a literal 5 of the same size.
    /// </summary>
    public const float MAX_POWER = 5f;

    public const int ITEM_SPACE = 12;

    public GuiViolettInventory inventory;

    public List<Transform> nodes;

    /// <summary>
    /// While true, UpdatePower does nothing, so only direct Scroll calls move Target.
    /// </summary>
    public bool holding;

    /// <summary>
    /// Added to Target's local x once per ChangeState call, not scaled by deltaTime.
    /// </summary>
    private float power;

    /// <summary>
    /// Lerp eases back over frames; instant snaps once, then this resets to lerp.
    /// </summary>
    public GuiViolettMover.Movement springMovment;

    public float SpringStrength = 5f;

    /// <summary>
    /// Items beside the centre item on each side, so 2 × this + 1 fit; Start may overwrite it.
    /// </summary>
    public int ITEMS_VISIBLE_ON_SIDE = 3;

    public GuiViolettMover()
    {
    }

    protected override void Start()
    {
        float width = Screen.width;
        float height = Screen.height;
        float aspect = width / height;
        // 4:3 (1.33) and 3:2 (1.5) get two per side, 16:10 (1.6) and 16:9 (1.78) keep three, and
        // ratios above 1.8 get four.
        if (aspect < 1.57f)
        {
            this.ITEMS_VISIBLE_ON_SIDE = 2;
        }
        if (aspect > 1.8f)
        {
            this.ITEMS_VISIBLE_ON_SIDE = 4;
        }
        // Nodes sit at x = 0, 12, and so on up to 228 under this transform.
        this.CreateNodes(20, ITEM_SPACE);
        return;
    }

    private void CreateNodes(int count, float distance)
    {
        this.nodes = new List<Transform>();
        for (int i = 0; i < count; i++)
        {
            GameObject gameObject = new GameObject("P" + i);
            gameObject.transform.parent = base.transform;
            gameObject.transform.localPosition = new Vector3(distance * i, 0f, 0f);
            gameObject.AddComponent("GuiViolettNode");
            this.nodes.Add(gameObject.transform);
        }
        return;
    }

    public bool IsScrollingNeeded()
    {
        // With three per side, 7 items fit and 8 or more need scrolling.
        if (this.inventory.items.Count > this.ITEMS_VISIBLE_ON_SIDE * 2 + 1)
        {
            return true;
        }
        return false;
    }

    public void SetPower(float val)
    {
        this.power = Mathf.Clamp(val, -MAX_POWER, MAX_POWER);
        return;
    }

    private void UpdatePower()
    {
        if (!this.holding)
        {
            // Target x above -12 × side means fewer than side items lie before the centred one.
            if (this.IsScrollSpringLeft())
            {
                if (this.springMovment == GuiViolettMover.Movement.lerp)
                {
                    // Eases power toward -5 until Target passes the bound, then snaps exactly onto
                    // it and stops.
                    this.power = Mathf.Lerp(this.power, -5f, this.SpringStrength * Time.deltaTime);
                    this.Scroll(this.power);
                    if (!this.IsScrollSpringLeft())
                    {
                        this.ScrollSpringLeft();
                        this.power = 0f;
                    }
                }
                else
                {
                    this.ScrollSpringLeft();
                    this.springMovment = GuiViolettMover.Movement.lerp;
                    this.power = 0f;
                }
            }
            else if (this.IsScrollSpringRight())
            {
                if (this.springMovment == GuiViolettMover.Movement.lerp)
                {
                    // Mirror case: power eases toward +5 until Target reaches -12 × (count - 1 -
                    // side).
                    this.power = Mathf.Lerp(this.power, 5f, this.SpringStrength * Time.deltaTime);
                    this.Scroll(this.power);
                    if (!this.IsScrollSpringRight())
                    {
                        this.ScrollSpringRight();
                        this.power = 0f;
                    }
                }
                else
                {
                    this.ScrollSpringRight();
                    this.springMovment = GuiViolettMover.Movement.lerp;
                    this.power = 0f;
                }
            }
            else
            {
                // Inside the bounds power decays as inertia; under 0.1 the base switches to lerp
                // and Target snaps to a slot.
                this.power = Mathf.Lerp(this.power, 0f, 5f * Time.deltaTime);
                this.Scroll(this.power);
                if (Mathf.Abs(this.power) < 0.1f)
                {
                    this.movement = GuiViolettMoverBase.Movement.lerp;
                    this.ScrollCenter();
                    this.power = 0f;
                }
            }
        }
        return;
    }

    protected override void OnMoveBegin()
    {
    }

    protected override void OnMoveEnd()
    {
    }

    protected override void OnMoving()
    {
        base.OnMoving();
        return;
    }

    protected override void OnStaing()
    {
        base.OnStaing();
        return;
    }

    protected override void ChangeState()
    {
        if (!this.IsScrollingNeeded())
        {
            this.ScrollSpringLeft();
        }
        else
        {
            this.UpdatePower();
        }
        base.ChangeState();
        return;
    }

    public void Scroll(float val)
    {
        // Hard limits: 0 centres item 0, -12 × (count - 1) the last item.
        var localPosition = this.Target.transform.localPosition;
        localPosition.x += val;
        this.Target.transform.localPosition = localPosition;
        if (this.isScrollMaxRight())
        {
            this.ScrollMaxRight();
        }
        if (this.IsScrollMaxLeft())
        {
            this.ScrollMaxLeft();
        }
        return;
    }

    public void ScrollToIndex(int index)
    {
        var localPosition = this.Target.transform.localPosition;
        // Clamps into the spring bounds only: index 1 with three per side gives -12, above -36, so
        // -36.
        localPosition.x = -(index * ITEM_SPACE);
        this.Target.transform.localPosition = localPosition;
        if (this.IsScrollSpringLeft())
        {
            this.ScrollSpringLeft();
        }
        else if (this.IsScrollSpringRight())
        {
            this.ScrollSpringRight();
        }
        return;
    }

    public void ScrollCenter()
    {
        float f = this.Target.transform.localPosition.x / ITEM_SPACE;
        // (int) truncates toward zero, so the -0.5 rounds negative x to a slot: -40 gives -3.83,
        // so -3 and -36; -44 gives -4.17, so -48; -42 also gives -48.
        int i = (int)(f - 0.5f);
        var localPosition = this.Target.transform.localPosition;
        localPosition.x = i * ITEM_SPACE;
        this.Target.transform.localPosition = localPosition;
        return;
    }

    public bool IsScrollSpringLeft()
    {
        if (this.Target.transform.localPosition.x > -(ITEM_SPACE * this.ITEMS_VISIBLE_ON_SIDE))
        {
            return true;
        }
        return false;
    }

    public bool IsScrollSpringRight()
    {
        // Count 10 with three per side gives the bound -72.
        if (this.Target.transform.localPosition.x < -(ITEM_SPACE * (this.inventory.items.Count - 1 - this.ITEMS_VISIBLE_ON_SIDE)))
        {
            return true;
        }
        return false;
    }

    private void ScrollSpringLeft()
    {
        var localPosition = this.Target.transform.localPosition;
        localPosition.x = -(ITEM_SPACE * this.ITEMS_VISIBLE_ON_SIDE);
        this.Target.transform.localPosition = localPosition;
        // Reverses leftover power; the UpdatePower callers zero it right after.
        this.power = -this.power;
        return;
    }

    private void ScrollSpringRight()
    {
        var localPosition = this.Target.transform.localPosition;
        localPosition.x = -(ITEM_SPACE * (this.inventory.items.Count - 1 - this.ITEMS_VISIBLE_ON_SIDE));
        this.Target.transform.localPosition = localPosition;
        this.power = -this.power;
        return;
    }

    private bool IsScrollMaxLeft()
    {
        if (this.Target.transform.localPosition.x > 0f)
        {
            return true;
        }
        return false;
    }

    private void ScrollMaxLeft()
    {
        this.Target.transform.localPosition = new Vector3(0f, this.Target.transform.localPosition.y, this.Target.transform.localPosition.z);
        return;
    }

    private bool isScrollMaxRight()
    {
        if (this.Target.transform.localPosition.x < -(ITEM_SPACE * (this.inventory.items.Count - 1)))
        {
            return true;
        }
        return false;
    }

    private void ScrollMaxRight()
    {
        this.Target.transform.localPosition = new Vector3(-(ITEM_SPACE * (this.inventory.items.Count - 1)), this.Target.transform.localPosition.y, this.Target.transform.localPosition.z);
        return;
    }

    /// <summary>
    /// Separate from GuiViolettMoverBase.Movement; springMovment is typed with this one.
    /// </summary>
    public enum Movement
    {
        lerp = 0,
        instant = 1,
    }
}
