using UnityEngine;

/// <summary>
/// Something Violett rides on. AttachViolett takes her, her controller, animator and curve mover; while updates are
/// enabled, her controller's per-frame update and animator-move events reach OnObjectUpdateEvent and
/// OnAnimatorMoveEvent. Per-frame work arrives only through those events, not through Unity's Update.
/// </summary>
public abstract class AttachedToObject : MonoBehaviour
{
    /// <summary>
    /// Set by each subclass before base.Awake.
    /// </summary>
    public AttachedToType Type;

    /// <summary>
    /// Point on the moving object that Violett is carried with.
    /// </summary>
    public Transform ViolettSocket;

    protected AdventureNPC Violett;
    protected ViolettController ViolettController;
    /// <summary>
    /// Receives the sequence callbacks; the same component as ViolettController.
    /// </summary>
    protected ViolettController Controller;
    protected Animator animator;
    protected CurvePathMover CurveMover;

    /// <summary>
    /// Hash of the animator's "CustomAnimation" integer, which requests a one-off animation by its NPCClip id.
    /// </summary>
    protected int customAnimationId;
    /// <summary>
    /// Pending custom animation id; 0 requests none.
    /// </summary>
    protected int customAnimation;
    protected bool updateEnabled;

    public virtual void Awake()
    {
        customAnimationId = Animator.StringToHash("CustomAnimation");
        updateEnabled = false;
    }

    /// <summary>
    /// Takes Violett and her components and listens to her controller's events. Updates stay as they are until a
    /// sequence enables them.
    /// </summary>
    public virtual void AttachViolett(AdventureNPC viol)
    {
        Violett = viol;
        ViolettController = viol.GetComponent<ViolettController>();
        Controller = ViolettController;
        animator = viol.GetComponent<Animator>();
        CurveMover = viol.GetComponent<CurvePathMover>();

        // Removing first keeps a second boarding from delivering every event twice.
        ViolettController.ObjectUpdated -= DeliverObjectUpdate;
        ViolettController.AnimatorUpdated -= DeliverAnimatorMove;
        ViolettController.ObjectUpdated += DeliverObjectUpdate;
        ViolettController.AnimatorUpdated += DeliverAnimatorMove;
    }

    /// <summary>
    /// Starts or stops the delivery of the controller's events to this object.
    /// </summary>
    public void EnableUpdate(bool enable)
    {
        updateEnabled = enable;
    }

    /// <summary>
    /// Boarding: she stops walking and her controller is off until the ride hands her back (OnGoingOutFinished,
    /// WyspaController.AttachToWalkmesh); the curve mover waits until the sequence switches it on, and updates start.
    /// </summary>
    public virtual void StartInSequence()
    {
        ViolettController.Reset();
        ViolettController.DisableController();
        if (CurveMover != null)
        {
            CurveMover.enabled = false;
        }

        EnableUpdate(true);
    }

    public virtual void StartOutSequence()
    {
    }

    public virtual void OnAnimatorMoveEvent()
    {
    }

    public virtual void OnObjectUpdateEvent()
    {
    }

    private void DeliverObjectUpdate()
    {
        if (updateEnabled)
        {
            OnObjectUpdateEvent();
        }
    }

    private void DeliverAnimatorMove()
    {
        if (updateEnabled)
        {
            OnAnimatorMoveEvent();
        }
    }
}
