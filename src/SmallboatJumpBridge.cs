/*
 * Steers Violett's transform while she jumps between the elevator and a small boat, choosing what
 * to do by animator state tags. Jumping in runs a turn toward jumpTargetTransform, then a
 * root-motion jump with an extra sinking offset. During that jump her normal blends from the
 * elevator's lower normal to the target's up, and a transition then takes her to the sit target.
 * Jumping out applies root motion with a small rising offset. Both jump methods reset prevTime and
 * record startPosition, which the offsets and the turn depend on.
 */
using UnityEngine;

public class SmallboatJumpBridge : AttachedToObject 
{
    public Transform jumpTargetTransform;
    public Transform sitTargetTransform;
    private Vector3 startPosition;

    public Elevator Winda;

    private JumpDirection Direction;

    /// <summary>
    /// Curve progress at the previous move event. Each frame adds only the change in the offset
    /// curve between prevTime and currTime, so the total added offset equals the curve's value at
    /// currTime.
    /// </summary>
    private float prevTime;

    float currTime;

    #region Public Interface
    public void JumpToBoat()
    {
        animator.SetInteger(customAnimationId,NPCClip.Violett_Wyspa_SkokDoLodki);

        prevTime = 0.0f;

        // A copy of where she stands, so the turn runs from her fixed start.
        startPosition = ViolettController.transform.position;

        Direction = JumpDirection.DIRECTION_JUMP_IN;
    }

    public void JumpFromBoat()
    {
        animator.SetInteger(customAnimationId,NPCClip.Violett_Wyspa_SkokZLodki);

        prevTime = 0.0f;

        startPosition = ViolettController.transform.position;

        Direction = JumpDirection.DIRECTION_JUMP_OUT;
    }
    #endregion

    Vector3 deltaPosition;

    #region Overrides
    public override void OnObjectUpdateEvent()
    {
        // Clears the custom-animation integer once the jump or stand state is queued, so the
        // request is made only once.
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
        if (Direction == JumpDirection.DIRECTION_JUMP_IN)
        {
            // Checked first. In the turn-to-sit transition she holds the sit target's rotation and
            // moves from the jump target to the sit target by transition progress, with her normal
            // straight up.
            if (animator.IsInTransition(0) && animator.GetCurrentAnimatorStateInfo(0).IsTag("turn") && animator.GetNextAnimatorStateInfo(0).IsTag("sit"))
            {
				ViolettController.transform.rotation = Quaternion.Slerp(sitTargetTransform.rotation,sitTargetTransform.rotation,animator.GetAnimatorTransitionInfo(0).normalizedTime);
				ViolettController.transform.position = Vector3.Lerp(jumpTargetTransform.position,sitTargetTransform.position,animator.GetAnimatorTransitionInfo(0).normalizedTime);
				ViolettController.OverrideNormal(Vector3.up);
            }

            else if (animator.IsInTransition(0) && animator.GetNextAnimatorStateInfo(0).IsTag("jump") || animator.GetCurrentAnimatorStateInfo(0).IsTag("jump") == true)
            {
                if (animator.IsInTransition(0))
                {
                    if (animator.GetNextAnimatorStateInfo(0).IsTag("jump"))
                    {
                        // Jumping in uses the full normalized time, unlike jumping out, which
                        // halves it.
                        currTime = animator.GetNextAnimatorStateInfo(0).normalizedTime;
                    }

                    else
                    {
                        currTime = animator.GetCurrentAnimatorStateInfo(0).normalizedTime;
                    }
                }
                else
                {
                    currTime = animator.GetCurrentAnimatorStateInfo(0).normalizedTime;
                }

                ViolettController.transform.rotation = animator.rootRotation;
                ViolettController.transform.position += animator.deltaPosition;

                // Vertical offset curve −0.08·t², and adding y1 − y0 each frame sums to the curve
                // value. Example: prevTime 0.5 and currTime 0.6 give −0.02 and −0.0288, lowering
                // her by 0.0088.
                float y0 = Mathf.Lerp(0.0f,-0.08f,prevTime*prevTime);
                float y1 = Mathf.Lerp(0.0f,-0.08f,currTime*currTime);

                float value = y1 - y0;

                ViolettController.transform.position = new Vector3(ViolettController.transform.position.x,ViolettController.transform.position.y+value,ViolettController.transform.position.z);
				// Her up direction blends from the elevator's lower normal to the jump target's up
				// as the jump runs.
				ViolettController.OverrideNormal(Vector3.Lerp(Winda.GetDownNormal(),jumpTargetTransform.up,currTime));

                // Must follow the offset step so that the next frame's difference starts from this
                // frame.
                prevTime = currTime;
            }
            else if (animator.IsInTransition(0)  && animator.GetNextAnimatorStateInfo(0).IsTag("turn") || animator.GetCurrentAnimatorStateInfo(0).IsTag("turn") == true)
            {
                float normalizedTime;

                if (animator.IsInTransition(0))
                {
                    if (animator.GetNextAnimatorStateInfo(0).IsTag("turn"))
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

                // The turn moves her from the position captured in JumpToBoat to the jump target,
                // while rotating from the jump target's orientation to the sit target's.
                ViolettController.transform.rotation = Quaternion.Slerp(jumpTargetTransform.rotation,sitTargetTransform.rotation,normalizedTime);
                ViolettController.transform.position = Vector3.Lerp(startPosition,jumpTargetTransform.position,normalizedTime);
				ViolettController.OverrideNormal(Vector3.up);
            }
        }
        else if (Direction == JumpDirection.DIRECTION_JUMP_OUT)
        {
            if (animator.IsInTransition(0) && animator.GetNextAnimatorStateInfo(0).IsTag("jump") || animator.GetCurrentAnimatorStateInfo(0).IsTag("jump") == true)
            {
                if (animator.IsInTransition(0))
                {
                    if (animator.GetNextAnimatorStateInfo(0).IsTag("jump"))
                    {
                        // Halved, so as normalized time runs from 0 to 1, currTime runs from 0 to
                        // 0.5.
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

                // Linear rise of 0.03·t. At normalized time 1, currTime is 0.5, so she has risen
                // 0.015. Example: normalized time 0.4 gives currTime 0.2 and an offset of 0.006.
                float y0 = Mathf.Lerp(0.0f,0.03f,prevTime);
                float y1 = Mathf.Lerp(0.0f,0.03f,currTime);

                float value = y1 - y0;

                ViolettController.transform.position = new Vector3(ViolettController.transform.position.x,ViolettController.transform.position.y+value,ViolettController.transform.position.z);
                // When jumping out of the boat her normal is held straight up for the whole jump.
                ViolettController.OverrideNormal(Vector3.up);

                prevTime = currTime;
            }
        }
    }
    #endregion
}
