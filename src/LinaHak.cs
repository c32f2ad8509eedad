/*
 * Swings a rope by blending a still clip with a looping swing clip, weighted by linaState, and
 * hands the hero to ControllerRury for the jump across. Swipes raise the swing target. Update
 * eases linaState toward that target and otherwise lets it decay. Once the swing is full on the
 * hero's side, a cutscene is queued. CatchRope then waits for the rope to cross over before
 * calling ViolettJump, and ViolettDetached resets the rope afterwards.
 */
using UnityEngine;

public class LinaHak : AdventureItem
{  AnimationState bujanieState;
  AnimationState idleState;

  float linaState;
  float targetState;

  public enum LinaDir { Left=0, Right=1 }

  public LinaDir LinaDirection
  { get { return (LinaDir) Mathf.Floor(LinaNormalizedTime); } }

  public ControllerRury controller;
  public ViolettRuryState violettState;

  /// <summary>
  /// normalizedTime counts clip loops, so for a non-negative time even loops read 0 to 1 (Left) and
  /// odd loops 1 to 2 (Right).
  /// </summary>
  public float LinaNormalizedTime
  { get { return bujanieState.normalizedTime % 2.0f; } }

  public enum ViolettRuryState { None = 0, Catching, Flying, Dropping, WaitForCatch }

  public AdventureItem leftItem;
  public AdventureItem rightItem;

  public override void OnInitialize()
  {
	 base.OnInitialize();
	 leftItem.SetActive(false, true);
	 rightItem.SetActive(false, true);

    linaState = 0;
    idleState = animation["ProstaLina"];
    bujanieState = animation["BujanieLinyStrong"];
    animation["Rozwijanie"].speed = 0.5f;

    animation.Blend(idleState.name, 1.0f, 0);
    animation.Blend(bujanieState.name, 0.0f, 0);
  }

  public void HangOn(string s, int p)
  {
    animation.Play("Rozwijanie");
    animation.Blend(bujanieState.name, 0.0f, 0);
    animation.Blend(idleState.name, 1.0f, 3.0f);
  }

  public void RopeJumpOff(string s, int p)
  { violettState = ViolettRuryState.Dropping; }

  int swipeDirection=-1;
  public override void OnSwipeSuccess(string successVariable, BroadcastCollider broadcastCollider)
  { if (violettState==ViolettRuryState.None)
    { if (controller.Violett_Position==9) CutsceneManager.Instance.PlayCutscene(35);
      if (controller.Violett_Position==10) CutsceneManager.Instance.PlayCutscene(36);

      swipeDirection = AdventureManager.Instance.GetVariable(successVariable); } }

  bool blendWeight=false;
  /// <summary>
  /// Near rest, a swipe mirrors the swing time to t = 2 - t (e.g. 0.3 to 1.7), moving it to the
  /// swiped side, or from full rest jumps to that side's middle, then raises the target by 0.25.
  /// Once swinging, a swipe while the rope is in the opposite half, before 0.85 of it, lowers the
  /// target instead.
  /// </summary>
  public void RopeForceMove(string s, int p)
  { if (swipeDirection==1)
    { blendWeight = true;
      if (linaState<0.05f) 
      { if (linaState>0.01f)
        { if (LinaDirection==LinaDir.Left)
          bujanieState.normalizedTime = 0.5f + (1.0f - (LinaNormalizedTime - 0.5f) );
        }
        else
        { bujanieState.normalizedTime = 1.5f; }
        targetState = linaState + 0.25f;
      }
      else
      {
        if (LinaDirection==LinaDir.Left && LinaNormalizedTime<0.85f)
        { targetState = linaState - 0.25f; }
        else targetState = linaState + 0.25f;
      }}

    if (swipeDirection==0)
    { blendWeight = true;
      if (linaState<0.05f) 
      { if (linaState>0.01f)
        { if (LinaDirection==LinaDir.Right)
          bujanieState.normalizedTime = 0.5f + (1.0f - (LinaNormalizedTime - 0.5f) );
        }
        else
        { bujanieState.normalizedTime = 0.5f; }
        targetState = linaState + 0.25f;
      }
      else
      {
        if (LinaDirection==LinaDir.Right && LinaNormalizedTime<1.85f)
        { targetState = linaState - 0.25f; }
        else targetState = linaState + 0.25f;
      }}
   }

  bool canCatch = false;
  /// <summary>
  /// canCatch starts true only if the rope is already on the hero's side; otherwise Update arms it
  /// when the rope swings there.
  /// </summary>
  public void CatchRope(string s, int p)
  { violettState = ViolettRuryState.Catching; canCatch = false;
    if (controller.Violett_Position==9 && LinaDirection==LinaDir.Left) { canCatch = true; }
    if (controller.Violett_Position==10 && LinaDirection==LinaDir.Right) { canCatch = true; }
   }

  public override void Update()
  {
	base.Update();

   if (violettState==ViolettRuryState.None)
   { if (blendWeight)
     { linaState = Mathf.Lerp(linaState, targetState, Time.deltaTime*1.20f);
       if (Mathf.Abs(linaState-targetState)<0.025f) {blendWeight = false;}
     }
     else
     { linaState = Mathf.Lerp(linaState, 0, Time.deltaTime*0.50f); }

// Reaching 1 needs targetState above 1, since blending stops short of it; WaitForCatch then
// freezes linaState by leaving the None branch.
if (linaState>=1.0f)
   { if (controller.Violett_Position==9 && LinaDirection==LinaDir.Left)
     { CutsceneManager.Instance.QueueCutscene(37);
		violettState = ViolettRuryState.WaitForCatch; }
    if (controller.Violett_Position==10 && LinaDirection==LinaDir.Right)
     { CutsceneManager.Instance.QueueCutscene(38);
		violettState = ViolettRuryState.WaitForCatch; }
   }}

  // At 9 the jump fires when the rope passes from Left into Right after being seen on the Left; at
  // 10 it fires at 0.175 or later of the Left half after being seen on the Right. The return skips
  // that frame's weight update.
  if (violettState==ViolettRuryState.Catching)
  { if (controller.Violett_Position==9)
    { if (LinaNormalizedTime>=1.0f && LinaDirection==LinaDir.Right && canCatch)
      { violettState = ViolettRuryState.Flying; controller.ViolettJump(10); return; }
      else if (LinaDirection==LinaDir.Left && !canCatch) canCatch = true;
    }
    if (controller.Violett_Position==10)
    { if (LinaNormalizedTime>=0.175f && LinaDirection==LinaDir.Left && canCatch)
      { violettState = ViolettRuryState.Flying; controller.ViolettJump(9); return; }
      else if (LinaDirection==LinaDir.Right && !canCatch) canCatch = true;
    }
  }

    idleState.weight = 1.0f - linaState;
    bujanieState.weight = linaState;
  }

  public void ViolettDetached()
  { violettState = ViolettRuryState.None;
    blendWeight = false;
    // Leaves the rope swinging near full after the jump, to decay in the None branch.
    linaState = 0.95f;
  }

}
