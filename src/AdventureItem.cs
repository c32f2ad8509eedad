using UnityEngine;

/// <summary>
/// An interactive object of a room. The scene calls OnInitialize once, then OnBeforeEnter and OnEnter. Input
/// comes from the item's own BroadcastCollider; a horizontal swipe on a Swipe item writes its direction
/// (1 right, 0 left) to the variable named successVariable and calls OnSwipeSuccess.
/// </summary>
public class AdventureItem : MonoBehaviour
{
    /// <summary>
    /// Horizontal drag distance, in world units, that makes a swipe.
    /// </summary>
    private const float SwipeDistance = 0.1f;

    public bool allowHelpHint = true;
    public bool allowInputHint;
    public GestureType gestureType;
    /// <summary>
    /// Variable that receives the swipe direction.
    /// </summary>
    public string successVariable;

    private bool swipeTracking;
    private bool swipeStarted;
    private Vector3 swipeStart;

    public virtual void OnInitialize()
    {
        BroadcastCollider broadcastCollider = GetComponent<BroadcastCollider>();
        if (broadcastCollider != null)
        {
            broadcastCollider.Input += AdventureItem_Input;
            broadcastCollider.DragInput += AdventureItem_Drag;
        }
    }

    public virtual int OnBeforeEnter(bool play)
    {
        return -1;
    }

    public virtual int OnEnter(bool play)
    {
        return -1;
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// A press starts a new swipe; its first drag point is the swipe's start.
    /// </summary>
    public virtual void AdventureItem_Input(InputPhase inputPhase, BroadcastCollider broadcastCollider)
    {
        if (inputPhase == InputPhase.InputBegan)
        {
            swipeTracking = true;
            swipeStarted = false;
        }
        else if (inputPhase == InputPhase.InputEnded)
        {
            swipeTracking = false;
        }
    }

    public virtual void AdventureItem_Drag(Vector3 position, BroadcastCollider broadcastCollider)
    {
        if (!swipeTracking || gestureType != GestureType.Swipe)
            return;
        if (!swipeStarted)
        {
            swipeStart = position;
            swipeStarted = true;
            return;
        }

        Vector3 delta = position - swipeStart;
        if (Mathf.Abs(delta.x) < SwipeDistance || Mathf.Abs(delta.x) < Mathf.Abs(delta.y))
            return;

        // One swipe per press.
        swipeTracking = false;
        AdventureManager.Instance.SetVariable(successVariable, delta.x > 0f ? 1 : 0);
        OnSwipeSuccess(successVariable, broadcastCollider);
    }

    public virtual void OnSwipeSuccess(string successVariable, BroadcastCollider broadcastCollider)
    {
    }

    /// <summary>
    /// Activates or deactivates the item. With persist the state is kept in the variable store and applied again
    /// when the room is set up, before OnBeforeEnter; so too with SetColliderEnabled and SetVisible.
    /// </summary>
    public void SetActive(bool active, bool persist)
    {
        gameObject.SetActive(active);
        if (persist)
            AdventureScene.Instance.KeepState(gameObject, "Active", active);
    }

    /// <summary>
    /// Switches every collider of the item, so it cannot be clicked while off.
    /// </summary>
    public void SetColliderEnabled(bool enabled, bool persist)
    {
        foreach (Collider c in GetComponentsInChildren<Collider>())
            c.enabled = enabled;
        if (persist)
            AdventureScene.Instance.KeepState(gameObject, "Colliders", enabled);
    }

    /// <summary>
    /// Shows or hides the item's renderers; the object stays active.
    /// </summary>
    public void SetVisible(bool visible, bool persist)
    {
        foreach (Renderer r in GetComponentsInChildren<Renderer>())
            r.enabled = visible;
        if (persist)
            AdventureScene.Instance.KeepState(gameObject, "Visible", visible);
    }

    /// <summary>
    /// Applies the collider and renderer states kept by SetColliderEnabled and SetVisible; the scene calls it
    /// when the room is set up, after applying the kept active states of all its objects.
    /// </summary>
    public void ApplyKeptStates()
    {
        int colliders = AdventureScene.Instance.KeptState(gameObject, "Colliders");
        int visible = AdventureScene.Instance.KeptState(gameObject, "Visible");
        if (colliders != 0)
            SetColliderEnabled(colliders == AdventureItemState.ON, false);
        if (visible != 0)
            SetVisible(visible == AdventureItemState.ON, false);
    }
}
