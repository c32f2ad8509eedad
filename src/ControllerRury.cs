/*
 * Drives a hero's NPC controller across ladders and rope jumps between numbered ledge positions,
 * and keeps the walk mesh, cutscenes and game variables in step with the current position. CanMove
 * screens taps. SetPath starts a ladder walk and ViolettJump a rope jump, and both call
 * DisableController, which hooks the NPC controller's animator and object update events. Those
 * events route to LadderMove/UpdateLadder while moving, or to FlyMove/UpdateRope while flying.
 * OnPathFinished or ViolettOnLand then calls EnableController, which unhooks them.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class ControllerRury : MonoBehaviour
{ public enum ControllerState { None=1, Skok, Lot, Zeskok }

 public NPCController npcController;
  Animator animator;

  ControllerState controllState = ControllerState.None;

  bool isFlying;
  bool isMoving;
  bool isRotating;

  int customAnimationId;
  /// <summary>
  /// Written to the animator's CustomAnimation integer on each UpdateAnimation call; it stays set
  /// until the matching tagged state is seen, then drops to 0 (or to 10000 while waiting for the
  /// landing), so each transition fires once.
  /// </summary>
  int currAnimationId;
  int rotateToId;

  public List<Collider> colliderList;

  [Serializable]
  public class LadderPoint
  { public string name;
	/// <summary>
	/// reversed is the index in point of the same ladder walked the other way; target is the
	/// position reached at its end.
	/// </summary>
	public int reversed, target;
    public Transform start, end;
  }

  public LadderPoint[] point;
  
  int targetPoint = 1;

  /// <summary>
  /// Set to the destination as soon as a walk, turn or jump starts, not when it ends, so CanMove
  /// treats the destination as the current ledge.
  /// </summary>
  int currPosition;
  public int ladderPosition;

  public LinaHak rope;
  public SoundPlayer bamSfx;

  void Awake() 
  {
    npcController = GetComponent<NPCController>();
    animator = GetComponent<Animator>();

    customAnimationId = Animator.StringToHash("CustomAnimation");
  }

  int prevPoint;

  /// <summary>
  /// Subscribes OnPointReached on every call, so it should run once, after Awake has fetched
  /// npcController.
  /// </summary>
  public void Initialize(int currPosition, int ladderPosition)
  { this.currPosition = currPosition;
    this.ladderPosition = ladderPosition;

    npcController.PointReached += OnPointReached;

    SetActiveWalkMesh(currPosition);
  }

  public bool IsFlying
  { get { return isFlying; } }

  public bool IsMoving
  { get { return isMoving; } }
             
  public void UpdateLadder()
  { if (isMoving)
    { UpdateAnimation();
    }
    // The turn ends only after UpdateAnimation has cleared id 74 on reaching the "180" state and
    // the animator is back in a "ladderHorizontal" state; checking the tag alone would end the
    // turn before it begins.
    if (isRotating)
    { if (animator.GetCurrentAnimatorStateInfo(0).IsTag("ladderHorizontal") && currAnimationId!=74)
       OnRotationFinished(); } }

  public void UpdateRope()
  { UpdateAnimation(); }

  /// <summary>
  /// direction is the landing position: 10 selects animation 71 and 9 selects 72, and any other
  /// value leaves currAnimationId unchanged.
  /// </summary>
  public void ViolettJump(int direction)
  { isFlying = true;
    DisableController();
    if (direction==10) currAnimationId = 71;
    if (direction==9) currAnimationId = 72;
    UpdateAnimation();   
    currPosition = direction;
	controllState = ControllerState.Skok; }

  void ViolettOnLand()
  { controllState = ControllerState.None;
    isFlying = false;    EnableController(); 
    npcController.SetPosition(transform.position);
    AdventureManager.Instance.SetVariable(30408, 0);
    AdventureManager.Instance.SetVariable(30412, 0);
	AdventureManager.Instance.SetVariable(30406, currPosition);
    rope.ViolettDetached();
	SetActiveWalkMesh(currPosition);

    if (Violett_Position==9) CutsceneManager.Instance.PlayCutscene(40);
    if (Violett_Position==10) CutsceneManager.Instance.PlayCutscene(39); }

  /// <summary>
  /// Each call adds one subscription of both handlers and EnableController removes one, so the two
  /// calls must alternate or the handlers run more than once per update.
  /// </summary>
  public void DisableController()
  { npcController.Reset();
    npcController.DisableController();
    npcController.AnimatorUpdated += OnAnimatorMoveEvent;
    npcController.ObjectUpdated += OnObjectUpdateEvent; }
  public void EnableController()
  { isMoving = false;
    npcController.Reset();
    npcController.EnableController();
    npcController.AnimatorUpdated -= OnAnimatorMoveEvent;
    npcController.ObjectUpdated -= OnObjectUpdateEvent; }

  public void BamSfx()
  { bamSfx.Play(); }

  /// <summary>
  /// Example: after ViolettJump(10) the id is 71, becomes 10000 once a "Skok" state plays, then 0
  /// with ViolettOnLand when "idle" is reached; 73 clears on "ladderHorizontal" and 74 on "180".
  /// </summary>
  void UpdateAnimation()
  { if (animator.GetCurrentAnimatorStateInfo(0).IsTag("ladderHorizontal") && currAnimationId==73)
    { currAnimationId = 0; }
    if (animator.GetCurrentAnimatorStateInfo(0).IsTag("180") && currAnimationId==74)
    { currAnimationId = 0; }

    if (animator.GetCurrentAnimatorStateInfo(0).IsTag("Skok"))
    { if (currAnimationId==71 || currAnimationId==72) {currAnimationId = 10000;}}

     if (animator.GetCurrentAnimatorStateInfo(0).IsTag("idle") && currAnimationId==10000)
    { currAnimationId = 0;
	 ViolettOnLand();  }

     if (animator.GetCurrentAnimatorStateInfo(0).IsTag("idle") && currAnimationId==1)
    { currAnimationId = 0; EnableController(); } 
    
    animator.SetInteger(customAnimationId, currAnimationId); }   
  
  /// <summary>
  /// id indexes point, and currPosition moves to that ladder's target before the walk begins.
  /// </summary>
  public void SetPath(int id)
  { targetPoint = id;
    DisableController();
    currAnimationId = 73;
    UpdateAnimation();
    currPosition = point[targetPoint].target;
    isMoving = true; }
  
  public void ChangeDirection()
  { isRotating = true;
    currAnimationId = 74;
    UpdateAnimation(); }

  void OnRotationFinished()
  { targetPoint = point[targetPoint].reversed;
    currPosition = point[targetPoint].target;
    isRotating = false; }

  void OnPathFinished()
  { isMoving = false;
    currAnimationId = 1;
    UpdateAnimation();
    SetActiveWalkMesh(currPosition);
    EnableController(); }

  void OnPointReached(int i)
  { if (i==1) SetActiveWalkMesh(currPosition); }

[Serializable] public class ActiveLayers { public int[] moves; }
 public ActiveLayers[] activeLayers;

  /// <summary>
  /// newPosition indexes activeLayers and offsets cutscene ids: for position 3 with moves {0, 2},
  /// cutscene 22 plays and 6, 7 and 9 are queued.
  /// </summary>
  void SetActiveWalkMesh(int newPosition)
  { CutsceneManager.Instance.PlayCutscene(19 + newPosition);
    CutsceneManager.Instance.QueueCutscene(6);
    for (int a = 0; a < activeLayers[newPosition].moves.Length; a++)
      CutsceneManager.Instance.QueueCutscene(7 + activeLayers[newPosition].moves[a]); }

  public int Violett_Position
  { get { return currPosition; }
    set { currPosition = value; } }

  Quaternion lookRotation;
  Quaternion modelRotation;

/// <summary>
/// Faces the ladder's end, then replaces the raw quaternion x and z components (not Euler angles)
/// with those of the current rotation.
/// </summary>
void UpdateRotation()
  { lookRotation = Quaternion.LookRotation(point[targetPoint].end.position -
                          transform.position, Vector3.up);
    modelRotation = lookRotation;
    modelRotation.x = transform.rotation.x;
    modelRotation.z = transform.rotation.z; }

  public void LadderMove()
  {
    UpdateRotation();

    // Horizontal motion comes from root motion, and height from the ladder line. t is the current
    // x's fraction of the way from start to end, and Mathf.Lerp clamps it to 0..1. Example: start
    // x 0, end x 4, hero at x 3 gives t 0.75 and a height three quarters of the way between the
    // ends. start and end must differ in x.
    Vector3 delta = transform.position + animator.deltaPosition;
    float t = (transform.position.x - point[targetPoint].start.position.x) / (point[targetPoint].end.position.x - point[targetPoint].start.position.x);   
    delta.y = Mathf.Lerp(point[targetPoint].start.position.y, point[targetPoint].end.position.y, t);
    transform.position = delta;

    if (t >= 1.0f)
    { OnPathFinished(); return; }
    
    if (isRotating) transform.rotation = animator.rootRotation;
    else transform.rotation = modelRotation;
  }
   
  public void FlyMove()
  { 
    if (controllState==ControllerState.Skok || controllState==ControllerState.Zeskok)
    { Vector3 delta = transform.position + animator.deltaPosition;
      transform.position = delta; }

    if (controllState==ControllerState.Skok)
    { transform.rotation = animator.rootRotation; }
  }

  /// <summary>
  /// Returns true for a collider not in colliderList (its index is the position number), or for the
  /// current ledge while standing. Tapping another ledge while standing plays the crossing cutscene
  /// for the matching position/ladder triple, or else 99 when nothing is playing. Tapping while
  /// walking starts a turn. Example: at position 1 with ladderPosition 1, tapping collider 2 plays
  /// 43.
  /// </summary>
  public bool CanMove(Collider hitCollider)
  { int newTargetPoint = colliderList.IndexOf(hitCollider);
    if (newTargetPoint==-1) return true;

    if (newTargetPoint!=currPosition)
    { if (!isMoving)
      { if (currPosition==0 && newTargetPoint==1 && ladderPosition==0)
         CutsceneManager.Instance.PlayCutsceneChecked(41, true);
        if (currPosition==1 && newTargetPoint==0 && ladderPosition==0)
	      CutsceneManager.Instance.PlayCutsceneChecked(42, true);
        if (currPosition==1 && newTargetPoint==2 && ladderPosition==1)
         CutsceneManager.Instance.PlayCutsceneChecked(43, true);
        if (currPosition==2 && newTargetPoint==1 && ladderPosition==1)
         CutsceneManager.Instance.PlayCutsceneChecked(44, true);
        if (currPosition==2 && newTargetPoint==3 && ladderPosition==2)
         CutsceneManager.Instance.PlayCutsceneChecked(45, true);
        if (currPosition==3 && newTargetPoint==2 && ladderPosition==2)
         CutsceneManager.Instance.PlayCutsceneChecked(46, true);
        if (currPosition==4 && newTargetPoint==5 && ladderPosition==5)
         CutsceneManager.Instance.PlayCutsceneChecked(47, true);
        if (currPosition==5 && newTargetPoint==4 && ladderPosition==5)
         CutsceneManager.Instance.PlayCutsceneChecked(48, true);
        if (currPosition==7 && newTargetPoint==8 && ladderPosition==9)
         CutsceneManager.Instance.PlayCutsceneChecked(49, true);
        if (currPosition==8 && newTargetPoint==7 && ladderPosition==9)
         CutsceneManager.Instance.PlayCutsceneChecked(50, true);
        if (currPosition==8 && newTargetPoint==9 && ladderPosition==10)
         CutsceneManager.Instance.PlayCutsceneChecked(51, true);
        if (currPosition==9 && newTargetPoint==8 && ladderPosition==10)
         CutsceneManager.Instance.PlayCutsceneChecked(52, true);
        if (currPosition==3 && newTargetPoint==11 && ladderPosition==12)
         CutsceneManager.Instance.PlayCutsceneChecked(53, true);
        if (currPosition==11 && newTargetPoint==3 && ladderPosition==12)
         CutsceneManager.Instance.PlayCutsceneChecked(54, true);
        if (currPosition==2 && newTargetPoint==4 && ladderPosition==3)
         CutsceneManager.Instance.PlayCutsceneChecked(57, true);
        if (currPosition==4 && newTargetPoint==2 && ladderPosition==3)
         CutsceneManager.Instance.PlayCutsceneChecked(58, true);
        if (currPosition==1 && newTargetPoint==4 && ladderPosition==4)
         CutsceneManager.Instance.PlayCutsceneChecked(55, true);
        if (currPosition==4 && newTargetPoint==1 && ladderPosition==4)
         CutsceneManager.Instance.PlayCutsceneChecked(56, true);
        if (currPosition==4 && newTargetPoint==6 && ladderPosition==6)
         CutsceneManager.Instance.PlayCutsceneChecked(59, true);
        if (currPosition==6 && newTargetPoint==4 && ladderPosition==6)
         CutsceneManager.Instance.PlayCutsceneChecked(60, true);
        if (currPosition==5 && newTargetPoint==6 && ladderPosition==11)
         CutsceneManager.Instance.PlayCutsceneChecked(61, true);
        if (currPosition==6 && newTargetPoint==5 && ladderPosition==11)
         CutsceneManager.Instance.PlayCutsceneChecked(62, true);
        if (currPosition==6 && newTargetPoint==7 && ladderPosition==8)
         CutsceneManager.Instance.PlayCutsceneChecked(63, true);
        if (currPosition==7 && newTargetPoint==6 && ladderPosition==8)
         CutsceneManager.Instance.PlayCutsceneChecked(64, true);

        if (!CutsceneManager.Instance.IsPlaying) CutsceneManager.Instance.PlayCutscene(99);
        return false;
      }
      else
      { if (!isRotating)
        ChangeDirection();
        return false;
      } 
    }
    else
    { if (isMoving) return false;
      return true; }
  }

  public void CheckLadders()
  { }

  /// <summary>
  /// Moving is checked before flying, so the ladder logic wins if both flags are set.
  /// </summary>
  void OnAnimatorMoveEvent()
  { if (IsMoving) { LadderMove(); return; }
    if (IsFlying) { FlyMove(); return; }
  }

  void OnObjectUpdateEvent()
  { if (IsMoving) { UpdateLadder(); return; }
    if (IsFlying) { UpdateRope(); return; }
  }
}
