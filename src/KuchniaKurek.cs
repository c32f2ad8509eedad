/*
 * A draggable item that rests in one of the positionSocket transforms; its index is kept in
 * adventure variable 30197 and restored in OnBeforeEnter. A press plays cutscene 163. Once
 * CanDragg has allowed it and the pointer moves more than 0.08 away, Update makes the item follow
 * the pointer and snap toward any socket within 0.15. Release over a socket fixes the item there,
 * while release elsewhere sends it along a two-waypoint path back to the socket it left. Both
 * endings save the socket and play cutscene 164.
 */
using UnityEngine;

public class KuchniaKurek : AdventureItem 
{
	public Transform[] positionSocket ;
	public NPCHeadController lookAt;
	public int _id;
	public CurvePathMover pathMover;
	public CurvePaths path;
	private bool isAttached;
	private bool wasAttached;
	private int socketId;
	private float lerpTime;
	public AdventureScene advScene;
	private Quaternion startRotation;
	
	public bool IsMoving
	{
		get{return isMoving;}
	}
	
	public override int OnBeforeEnter(bool play)
	{
		// The stored index must be a valid index into positionSocket.
		socketId = AdventureManager.Instance.GetVariable(30197);
		transform.position = positionSocket[socketId].transform.position;
		transform.rotation = positionSocket[socketId].transform.rotation;
		return -1;
	}
	
	public override void Update()
	{
		if(isMoving && _dragging)
		{
			isAttached = false;
			socketId = -1;
			transform.LookAt(Camera.main.camera.transform);
			for(int i = 0; i < positionSocket.Length; i++)
			{
				// The socket just left is skipped until the pointer has been more than 0.15 away
				// from it, so the item does not snap straight back.
				if(!canAttachLast && lastId == i)
				{
					continue;
				}
				// Vector2.Distance compares only x and y and ignores depth.
				if(Vector2.Distance(_targetPosition,positionSocket[i].position) < 0.15f)
				{
					isAttached = true;
					wasAttached = true;
					socketId = i;
					break;
				}
			}
			if(!isAttached)
			{
				if(wasAttached)
				{
					socketId = -1;
					wasAttached = false;
				}
				transform.position = Vector3.Lerp(transform.position,_targetPosition, Time.deltaTime*10);
			}
			else
			{
				transform.position = Vector3.Lerp(transform.position,positionSocket[socketId].position, Time.deltaTime *16);
				transform.rotation = Quaternion.Lerp(transform.rotation,positionSocket[socketId].rotation, Time.deltaTime *16);
			}
		}
		if(isAproaching)
		{
			if(pathMover.index < 1)
			{
				// On the first path segment the rotation blends toward the socket's and the speed
				// ramps from 0.0014 to 0.012, reaching the top at procent 1/6; procent 0.1 gives
				// about 0.0078.
				transform.rotation = Quaternion.Lerp(startRotation,positionSocket[lastId].rotation, pathMover.procent);
				pathMover.speedMult = Mathf.Lerp(0.0014f,0.012f,pathMover.procent*6);
			}
		}
	}
	
	private void SetOnPath()
	{
		isAproaching = true;
		advScene.AllowCutscene = false;
		startRotation = transform.rotation;
		// The shared path is reused: its two ends are set to the item and to the socket it left.
		path.waypoints[0].transform.position = transform.position;
		path.waypoints[1].transform.position = positionSocket[lastId].position;
		pathMover.speedMult = 0;
		pathMover.curvePaths.Add(path);
		// WaitPointReached unsubscribes itself, so reusing the path does not fire it twice.
		path.waypoints[1].operations.ExecuteOperation += WaitPointReached;
	}
	
	private void WaitPointReached()
	{
		advScene.AllowCutscene = true;
		path.waypoints[1].operations.ExecuteOperation -= WaitPointReached;
		isAproaching = false;
		socketId = lastId;
		CutsceneManager.Instance.cutscenesBlockCursor = false;
		AdventureManager.Instance.SetVariable(30197,socketId);
		CutsceneManager.Instance.PlayCutscene(164);
		SoundSystem.Instance.PlayAudioClip(SoundSystem.SoundPlayFlags.Sfx,"4/kurek_mocowanie");
		isMoving = false;
	}
	
	public override void AdventureItem_Input(InputPhase inputPhase, BroadcastCollider broadcastCollider)
	{
		if(inputPhase == InputPhase.InputBegan && advScene.CanPlayCutscene)
		{
			_startDragging = true;
			CutsceneManager.Instance.cutscenesBlockCursor = true;
			CutsceneManager.Instance.PlayCutscene(163);
		}
		if(inputPhase == InputPhase.InputEnded && _dragging)
		{
			if(isCursorLocked)
			{
				isCursorLocked = false;
				CursorScript.Instance.UnlockCursor();
			}
			if(isMoving)
			{
				if(isAttached)
				{
					transform.position = positionSocket[socketId].position;
					transform.rotation = positionSocket[socketId].rotation;
					CutsceneManager.Instance.cutscenesBlockCursor = false;
					AdventureManager.Instance.SetVariable(30197,socketId);
					CutsceneManager.Instance.PlayCutscene(164);
					SoundSystem.Instance.PlayAudioClip(SoundSystem.SoundPlayFlags.Sfx,"4/kurek_mocowanie");
					isMoving = false;
				}
				else
				{
					SetOnPath();
				}
			}
			else
			{
				CutsceneManager.Instance.cutscenesBlockCursor = false;
				AdventureScene.Instance.gameUI.hintManager.SetInputHint(GuiHintManager.DRAG);
				// When CanDragg has not allowed dragging, the cutscene is queued instead of played
				// at once.
				if(canDragg)
				{
					if(socketId == 0)
					{
						CutsceneManager.Instance.PlayCutscene(165);
					}
					if(socketId == 1)
					{
						CutsceneManager.Instance.PlayCutscene(166);
					}
				}
				else
				{
					if(socketId == 0)
					{
						CutsceneManager.Instance.QueueCutscene(165);
					}
					if(socketId == 1)
					{
						CutsceneManager.Instance.QueueCutscene(166);
					}
				}
			}
			isAttached = false;
			wasAttached = false;
			canDragg = false;
			_dragging = false;
			// isMoving is cleared even after SetOnPath; the return trip continues through
			// isAproaching.
			isMoving = false;
		}
	}
	
	public override void AdventureItem_Drag(Vector3 position, BroadcastCollider broadcastCollider)
	{
		if(_startDragging)
		{
			// The grab offset, which keeps the item at the same position relative to the pointer.
			_delta = position - this.transform.position;
			_startDragging = false;
			_dragging = true;
			isMoving = false;
			CursorScript.Instance.LockCursor(AdventureItemHintIcon.Grab);
			isCursorLocked = true;
		}
		
		if(_dragging)
		{
			_targetPosition = position - _delta;
			if(Vector2.Distance(_targetPosition,transform.position) > 0.08f && !isMoving && canDragg)
			{
				renderQueue.ChangeRenderQueue(600);
				isMoving = true;
				canAttachLast = false;
				lookAt.SetTarget(transform, false);
				// Remembers the origin socket for the skip rule and for the return path.
				lastId = socketId;
			}
			if(isMoving)
			{
				if(Vector2.Distance(_targetPosition,positionSocket[lastId].position) > 0.15f && !canAttachLast)
				{
					canAttachLast = true;
				}
			}
		}
	}
	
	public MaterialRenderQueue renderQueue;
	private bool isCursorLocked;
	private bool _startDragging;
	private bool _dragging;
	private bool isMoving;
	private bool isAproaching;
	private Vector3 _delta;
	private Vector3 _targetPosition;
	private bool canAttachLast;
	private int lastId;
	private bool canDragg;
	
	/// <summary>
	/// A p of 0 blocks dragging and a p of 1 allows it; other values change nothing.
	/// </summary>
	public void CanDragg(string s,int p)
	{
		if(p == 0)
		{
			canDragg = false;
		}
		
		if(p == 1)
		{
			canDragg = true;
		}
	}
}
