/*
 * Steers Violett's transform while she jumps into or out of a boat, using animator state tags to
 * tell which phase is running. JumpToBoat and JumpFromBoat set the animator's custom-animation
 * integer and the direction, and each object update clears that integer once the jump or stand
 * state is next. On animator move, jump phases apply the animator's root rotation and position
 * delta, while sit and stand phases blend between sitTransform and standTransform. Reaching idle
 * after a jump out reattaches her to the walkmesh.
 */
using UnityEngine;

public class GrasshopperBoatJumpBridge : AttachedToObject 
{
    public Transform jumpTargetTransform;
    public Transform sitTargetTransform;

    public Elevator Winda;
	public Transform sitTransform;
	public Transform standTransform;

    public WyspaController ControllerWyspa;

    private JumpDirection Direction;

    float currTime;

    #region Public Interface
    public void JumpToBoat()
    {
        animator.SetInteger(customAnimationId,NPCClip.Violett_Wyspa_SkokDoLodki);

        Direction = JumpDirection.DIRECTION_JUMP_IN;
    }

    public void JumpFromBoat()
    {
        animator.SetInteger(customAnimationId,NPCClip.Violett_Wyspa_SkokZLodki);

        Direction = JumpDirection.DIRECTION_JUMP_OUT;
    }
    #endregion

    Vector3 deltaPosition;


    #region Overrides
    public override void OnObjectUpdateEvent()
    {
        Debug.Log("OnObjectUpdateEvent grashopper jump");

        // Resetting to 0 once the target state is queued keeps the jump from being requested
        // again.
        if (animator.GetNextAnimatorStateInfo(0).IsTag("jump"))
        {
            animator.SetInteger(customAnimationId,0);
        }

		else if (animator.GetNextAnimatorStateInfo(0).IsTag("stand"))
		{
			animator.SetInteger(customAnimationId,0);
		}
    }

    public override void OnAnimatorMoveEvent()
    {
        Debug.Log("OnAnimatorMoveEvent grashopper jump");

        if (Direction == JumpDirection.DIRECTION_JUMP_IN)
        {
			// && binds tighter than ||, so this is true while in transition into a jump state or
			// while a jump state is current.
			if (animator.IsInTransition(0) && animator.GetNextAnimatorStateInfo(0).IsTag("jump") || animator.GetCurrentAnimatorStateInfo(0).IsTag("jump") == true)
            {
				if (animator.IsInTransition(0))
				{
					if (animator.GetNextAnimatorStateInfo(0).IsTag("jump"))
					{
						// currTime takes half of whichever jump state's normalized time applies;
						// for example, 0.6 gives 0.3.
						currTime = animator.GetNextAnimatorStateInfo(0).normalizedTime/2.0f;
					}
					else
					{
						currTime = animator.GetCurrentAnimatorStateInfo(0).normalizedTime/2.0f;
					}
				}
				else
				{
					currTime = animator.GetCurrentAnimatorStateInfo(0).normalizedTime/2.0f;
				}

				ViolettController.transform.rotation = animator.rootRotation;
				// Root motion is applied by hand: the rotation is replaced and the position is
				// shifted by the frame's delta.
				ViolettController.transform.position += animator.deltaPosition;
			}

			else if (animator.IsInTransition(0))
			{
				if (animator.GetCurrentAnimatorStateInfo(0).IsTag("turn"))
				{
					if (animator.GetNextAnimatorStateInfo(0).IsTag("sit"))
					{
						// During the turn-to-sit transition she is blended from the stand pose to
						// the sit pose by the transition's own progress, 0 to 1.
						ViolettController.transform.rotation = Quaternion.Slerp(standTransform.rotation,sitTransform.rotation,animator.GetAnimatorTransitionInfo(0).normalizedTime);
						ViolettController.transform.position = Vector3.Lerp(standTransform.position,sitTransform.position,animator.GetAnimatorTransitionInfo(0).normalizedTime);
					}
				}
			}
        }
        else if (Direction == JumpDirection.DIRECTION_JUMP_OUT)
        {
			// Stand is tested before jump, so if both match, the stand blend wins.
			if (animator.IsInTransition(0) && animator.GetNextAnimatorStateInfo(0).IsTag("stand") || animator.GetCurrentAnimatorStateInfo(0).IsTag("stand") == true)
			{
				float normalizedTime = 0.0f;

				if (animator.IsInTransition(0))
				{
					if (animator.GetNextAnimatorStateInfo(0).IsTag("stand"))
					{
						normalizedTime = animator.GetNextAnimatorStateInfo(0).normalizedTime;
					}
					else
					{
						normalizedTime = animator.GetCurrentAnimatorStateInfo(0).normalizedTime;
					}
				}
				else
				{
					normalizedTime = animator.GetCurrentAnimatorStateInfo(0).normalizedTime;
				}

				// Slerp and Lerp clamp their factor to 0..1, so normalized times above 1 hold her
				// at the stand pose.
				ViolettController.transform.rotation = Quaternion.Slerp(sitTransform.rotation,standTransform.rotation,normalizedTime);
				ViolettController.transform.position = Vector3.Lerp(sitTransform.position,standTransform.position,normalizedTime);
			}

			else if (animator.IsInTransition(0) && animator.GetNextAnimatorStateInfo(0).IsTag("jump") || animator.GetCurrentAnimatorStateInfo(0).IsTag("jump") == true)
			{
				if (animator.IsInTransition(0))
				{
					if (animator.GetNextAnimatorStateInfo(0).IsTag("jump"))
					{
						currTime = animator.GetNextAnimatorStateInfo(0).normalizedTime/2.0f;
					}

					else
					{
						currTime = animator.GetCurrentAnimatorStateInfo(0).normalizedTime/2.0f;
					}
				}
				else
				{
					currTime = animator.GetCurrentAnimatorStateInfo(0).normalizedTime/2.0f;
				}

				ViolettController.transform.rotation = animator.rootRotation;
				ViolettController.transform.position += animator.deltaPosition;
			}

			else if (animator.GetCurrentAnimatorStateInfo(0).IsTag("idle"))
			{
				// Reached only after a jump out, once the idle state is current and no stand or
				// jump state matches.
				ControllerWyspa.AttachToWalkmesh();
			}
        }
    }
    #endregion
}
