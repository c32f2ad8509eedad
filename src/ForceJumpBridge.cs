/*
 * Moves Violett across a gap in a forced jump between two entry points, with the direction chosen
 * beforehand by SetJumpDirection. Each update drives the animator's custom-animation integer. That
 * value is cleared once the jump-start state is next, and a curve mover is switched on when the
 * jump-idle state is reached. Once that mover has no curve path, the jump ends and the controller
 * is told in two steps.
 */
using UnityEngine;

public class ForceJumpBridge : AttachedToObject 
{
    private ForceJumpDirection Direction;

    public Transform EntryA;
    public Transform EntryB;

    private VectorInterpolator FlyPosition = new VectorInterpolator();

    #region Public Interface
    public void SetJumpDirection(ForceJumpDirection direction)
    {
        Direction = direction;
    }
    #endregion


    #region Unity Interface
    public override void Awake()
    {
        Type = AttachedToType.ForceJumpBridge;

        base.Awake();
    }


	// Use this for initialization
	public void Start () 
	{
        FlyPosition.SetPeriod(2.0f);
	}
	
	// Update is called once per frame
	public  void Update () 
	{
	}
    #endregion


    #region Private Interface
    void OnForceJumpFinished()
    {
        EnableUpdate(false);
        Controller.OnGoingOutFinished(this);
    
        // Going out is reported first, then the finish with the direction.
        Controller.OnForceJumpFinished(Direction);
    }
    #endregion


    #region Overrides
    #region Public Interface
    void OnForceJumpStarted()
    {
        // DIRECTION_AB flies from EntryA to EntryB and DIRECTION_BA the reverse. Any other value
        // leaves the previous endpoints in place.
        if (Direction == ForceJumpDirection.DIRECTION_AB)
        {
            FlyPosition.StartValue = EntryA.position;
            FlyPosition.EndValue = EntryB.position;
        }
        else if (Direction == ForceJumpDirection.DIRECTION_BA)
        {
            FlyPosition.StartValue = EntryB.position;
            FlyPosition.EndValue = EntryA.position;
        }
    }

	public override void StartInSequence () 
    {
        base.StartInSequence();

        customAnimation = NPCClip.Violett_ForceJumpStart;
    }

    public override void StartOutSequence()
    {
        base.StartOutSequence();

        animator.SetInteger(customAnimationId,NPCClip.Violett_ForceJumpLand);
    }

    public override void OnAnimatorMoveEvent()
    {
        base.OnAnimatorMoveEvent();
    }

    public override void OnObjectUpdateEvent()
    {
        base.OnObjectUpdateEvent();

        if (animator.GetNextAnimatorStateInfo(0).IsTag("jump_start"))
        {
            // Clearing the value once the start state is queued keeps the jump start from being
            // requested again, because the last line writes it on every update.
            customAnimation = 0;
        }

        if (animator.GetCurrentAnimatorStateInfo(0).IsTag("jump_idle"))
        {
            CurveMover.enabled = true;
        }

        if (CurveMover.enabled && (CurveMover.curvePath == null))
        {
            OnForceJumpFinished();
        }

        animator.SetInteger(customAnimationId,customAnimation);
    }
    #endregion
    #endregion
}
