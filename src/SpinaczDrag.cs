/*
 * Lets the player drag a ghost copy of the spinacz toward one of several socket transforms and, on
 * release, plays the cutscene that moves it from its current position to the chosen socket. Input
 * arrives from broadcastCollider: a press arms the drag, OnDrag records the grab offset and
 * unlocks the ghost once the pointer has moved far enough, Update eases the ghost toward a nearby
 * socket or the pointer, and the release handler hides the ghost and picks a cutscene from the
 * (current, target) pair. The current position comes from game variable 30137, and negative values
 * block both press and release handling. The flags startDragg, dragg, canDrag, attached and
 * socketId carry state between these handlers in that order.
 */
using UnityEngine;

public class SpinaczDrag : MonoBehaviour
{
	public BroadcastCollider broadcastCollider;
	public GameObject spinacz;
	public GameObject ghost;
	public Transform [] spinaczSocket;
	public PoczatekManager manager;
	/// <summary>
	/// True while the ghost is within snap range of a socket; recomputed every drag frame and read
	/// on release.
	/// </summary>
	private bool attached = false;
	public GameObject ghostLookAt;
	public GameObject spinaczLookAt;
	public Transform ghostDefault;
	/// <summary>
	/// 1-based so it compares directly with spinaczPos; -1 when no socket is in range.
	/// </summary>
	private int socketId = -1;
	/// <summary>
	/// 0-based array index of the same socket, used to read its transform.
	/// </summary>
	private int attachId = 0;
	private bool dragg =false;
	/// <summary>
	/// Set on press and consumed by the first OnDrag call, which turns it into dragg.
	/// </summary>
	private bool startDragg = false;
	private Vector3 delta;

	private Vector3 targetPosition;
	private int spinaczPos;
	private bool _cursorLocked = false;
	/// <summary>
	/// Becomes true only after the pointer passes the 0.06 threshold in OnDrag; a release before
	/// that shows the drag hint instead of moving anything.
	/// </summary>
	private bool canDrag = false;

	private void Start()
	{
		broadcastCollider.Input += OnInput;
		broadcastCollider.DragInput += OnDrag;

		// The ghost stays hidden until a real drag begins.
		ghost.SetActive(false);
	}
	public void Update()
	{
		if(dragg && canDrag)
		{
			// Cleared each frame so the snap is decided from scratch and a socket left behind
			// stops attracting the ghost.
			attached = false;
			socketId = -1;
			for(int i = 0; i < spinaczSocket.Length; i++)
			{
				// Distances are compared in screen pixels, so the 30-pixel snap radius does not
				// depend on depth. Example: a target 20 px from socket 2 gives attached true,
				// socketId 2, attachId 1; the first socket in array order that matches wins.
				Vector2 pos = (Vector2)Camera.main.WorldToScreenPoint(targetPosition);
				Vector2 sPoint = (Vector2)Camera.main.WorldToScreenPoint (spinaczSocket[i].position);
				// The socket the paperclip already sits in (1-based, i+1) is skipped.
				if(Vector2.Distance(pos, sPoint) < 30 && spinaczPos != i+1)
				{
					attached = true;
					socketId = i+1;
					attachId = i;


					break;
				}
				
			}
			
			if(attached == true)
			{
				// Per-frame Lerp eases the ghost into the socket, enlarging it to 1.4 times the
				// socket's scale.
				ghost.transform.position = Vector3.Lerp(ghost.transform.position, spinaczSocket[attachId].position, Time.deltaTime * 20f); 
				ghost.transform.rotation = Quaternion.Lerp(ghost.transform.rotation, spinaczSocket[attachId].rotation, Time.deltaTime * 8f);
				ghost.transform.localScale = Vector3.Lerp(ghost.transform.localScale, spinaczSocket[attachId].localScale * 1.4f, Time.deltaTime * 8f);
			}
			else
			{
				// With no socket in range the ghost follows the pointer and relaxes back to
				// ghostDefault's rotation and scale.
				ghost.transform.position = Vector3.Lerp(ghost.transform.position, targetPosition, Time.deltaTime * 20f); 
				ghost.transform.rotation = Quaternion.Lerp(ghost.transform.rotation, ghostDefault.rotation, Time.deltaTime * 8f);
				ghost.transform.localScale = Vector3.Lerp(ghost.transform.localScale, ghostDefault.localScale, Time.deltaTime * 8f);
			}

			Vector3 lookAtPos = ghost.transform.position;
			// The look-at helper tracks the ghost in x and y at a fixed depth of -4.
			lookAtPos.z = -4f;
			ghostLookAt.transform.position = lookAtPos;
		}
		Vector3 lookAtPos1 = spinacz.transform.position;
		// Runs every frame, dragging or not. Example: spinacz z 0 gives 0 + 0.7 * 1.2 = 0.84; z
		// -0.7 leaves the point at -0.7.
		lookAtPos1.z = spinacz.transform.position.z + (spinacz.transform.position.z + 0.7f) * 1.2f;
		spinaczLookAt.transform.position = lookAtPos1; 
	}

	private void OnInput(InputPhase inputPhase, BroadcastCollider broadcastCollider)
	{
		// A press only arms the drag when the position variable is non-negative and a cutscene may
		// play; the current position is saved for the socket skip in Update.
		if(inputPhase == InputPhase.InputStarted && (AdventureManager.Instance.GetVariable(30137) >= 0 && AdventureScene.Instance.CanPlayCutscene))
		{
			startDragg = true;
			spinaczPos = AdventureManager.Instance.GetVariable(30137);
		}

		// The release is handled whenever the variable is non-negative, even if the press did not
		// arm a drag; such a release falls into the !canDrag hint branch.
		if(inputPhase == InputPhase.InputEnded && ((AdventureManager.Instance.GetVariable(30137) >= 0)))
		{

			// Releases the grab cursor that OnDrag locked.
			if(_cursorLocked == true)
			{
				_cursorLocked = false;
				CursorScript.Instance.UnlockCursor();
			}

			dragg = false;
			if(!canDrag)
			{
				AdventureScene.Instance.gameUI.hintManager.SetInputHint(GuiHintManager.DRAG);
				return;
			}


			// If the show animation is still running, hide starts at the complement of its normalized
			// time so the ghost does not pop to full size first.
			if(ghost.animation.isPlaying)
			{
				float time = ghost.animation["ghostShow"].normalizedTime;
				ghost.animation.Play("ghostHide");
				ghost.animation["ghostHide"].normalizedTime = 1.0f - time;
			}
			else
			{
				ghost.animation.Play("ghostHide");
			}
			// Sample applies the hide pose at once instead of on the next animation update.
			ghost.animation.Sample();
			canDrag = false;

			spinaczPos = AdventureManager.Instance.GetVariable(30137);

			// Stops the head-tracking idle that OnDrag started on violett.
			if(spinaczPos > -1)
			{
				ViolettCancelHeadTrack();
			}

			// A move happens only when the ghost was snapped to a socket other than the current
			// one. Example: spinaczPos 0 and socketId 3 play Spinacz_Anim_0_3, and ForceMove
			// receives 0.8 plus the length of "pozycja_0_3".
			if(spinaczPos != socketId && attached == true)
			{
				if(spinaczPos == 0 && socketId == 1)
				{

					CutsceneManager.Instance.PlayCutscene(PoczatekCutscenes.Spinacz_Anim_0_1);
					manager.SpinaczMove();
					manager.violett.ForceMove(0.8f + spinacz.animation["pozycja_0_1"].length);
				}

				if(spinaczPos == 0 && socketId == 2)
				{



					CutsceneManager.Instance.PlayCutscene(PoczatekCutscenes.Spinacz_Anim_0_2);
					manager.SpinaczMove();
					manager.violett.ForceMove(0.8f + spinacz.animation["pozycja_0_2"].length);


				}
				if(spinaczPos == 0 && socketId == 3)
				{

					CutsceneManager.Instance.PlayCutscene(PoczatekCutscenes.Spinacz_Anim_0_3);
					manager.SpinaczMove();
					manager.violett.ForceMove(0.8f + spinacz.animation["pozycja_0_3"].length);

				}
				if(spinaczPos == 0 && socketId == 4)
				{

					CutsceneManager.Instance.PlayCutscene(PoczatekCutscenes.Spinacz_Anim_0_4);
					manager.SpinaczMove();
					manager.violett.ForceMove(0.8f + spinacz.animation["pozycja_0_4"].length);

				}
				if(spinaczPos == 1 && socketId == 2)
				{

					CutsceneManager.Instance.PlayCutscene(PoczatekCutscenes.Spinacz_Anim_1_2);
					manager.SpinaczMove();
					manager.violett.ForceMove(0.8f + spinacz.animation["pozycja_1_2"].length);

				}
				if(spinaczPos == 1 && socketId == 3)
				{

					CutsceneManager.Instance.PlayCutscene(PoczatekCutscenes.Spinacz_Anim_1_3);
					manager.SpinaczMove();
					manager.violett.ForceMove(0.8f + spinacz.animation["pozycja_1_3"].length);

				}
				if(spinaczPos == 1 && socketId == 4)
				{

					CutsceneManager.Instance.PlayCutscene(PoczatekCutscenes.Spinacz_Anim_1_4);
					manager.SpinaczMove();
					manager.violett.ForceMove(0.8f + spinacz.animation["pozycja_1_4"].length);

				}
				if(spinaczPos == 2 && socketId == 1)
				{

					CutsceneManager.Instance.PlayCutscene(PoczatekCutscenes.Spinacz_Anim_2_1);
					manager.SpinaczMove();
					manager.violett.ForceMove(0.8f + spinacz.animation["pozycja_2_1"].length);

				}
				if(spinaczPos == 2 && socketId == 3)
				{

					CutsceneManager.Instance.PlayCutscene(PoczatekCutscenes.Spinacz_Anim_2_3);
					manager.SpinaczMove();
					manager.violett.ForceMove(0.8f + spinacz.animation["pozycja_2_3"].length);

				}
				if(spinaczPos == 2 && socketId == 4)
				{

					CutsceneManager.Instance.PlayCutscene(PoczatekCutscenes.Spinacz_Anim_2_4);
					manager.SpinaczMove();
					manager.violett.ForceMove(0.8f + spinacz.animation["pozycja_2_4"].length);

				}
				if(spinaczPos == 3 && socketId == 1)
				{

					CutsceneManager.Instance.PlayCutscene(PoczatekCutscenes.Spinacz_Anim_3_1);
					manager.SpinaczMove();
					manager.violett.ForceMove(0.8f + spinacz.animation["pozycja_3_1"].length);

				}
				if(spinaczPos == 3 && socketId == 2)
				{

					CutsceneManager.Instance.PlayCutscene(PoczatekCutscenes.Spinacz_Anim_3_2);
					manager.SpinaczMove();
					manager.violett.ForceMove(0.8f + spinacz.animation["pozycja_3_2"].length);

				}
				if(spinaczPos == 3 && socketId == 4)
				{

					CutsceneManager.Instance.PlayCutscene(PoczatekCutscenes.Spinacz_Anim_3_4);
					manager.SpinaczMove();
					manager.violett.ForceMove(0.8f + spinacz.animation["pozycja_3_4"].length);

				}
				if(spinaczPos == 4 && socketId == 1)
				{

					CutsceneManager.Instance.PlayCutscene(PoczatekCutscenes.Spinacz_Anim_4_1);
					manager.SpinaczMove();
					manager.violett.ForceMove(0.8f + spinacz.animation["pozycja_4_1"].length);

				}
				if(spinaczPos == 4 && socketId == 2)
				{

					CutsceneManager.Instance.PlayCutscene(PoczatekCutscenes.Spinacz_Anim_4_2);
					manager.SpinaczMove();
					manager.violett.ForceMove(0.8f + spinacz.animation["pozycja_4_2"].length);

				}
				if(spinaczPos == 4 && socketId == 3)
				{

					CutsceneManager.Instance.PlayCutscene(PoczatekCutscenes.Spinacz_Anim_4_3);
					manager.SpinaczMove();
					manager.violett.ForceMove(0.8f + spinacz.animation["pozycja_4_3"].length);

				}


			}
		}

	}

	/// <summary>
	/// The first drag event after a press puts the ghost on the spinacz and stores the pointer
	/// offset.
	/// </summary>
	private void OnDrag(Vector3 position, BroadcastCollider broadcastCollider)
	{
		if(startDragg == true)
		{
			dragg = true;
			startDragg = false;
			ghost.transform.position = spinacz.transform.position;
			ghost.transform.rotation = spinacz.transform.rotation;
			// delta keeps the ghost's offset from the grab point constant during the drag.
			delta = position - ghost.transform.position;
		}
		if(dragg == true)
		{
			targetPosition = position - delta;

			// The ghost appears, the cursor locks with the grab icon, and violett starts PlayIdle1
			// only once the target is more than 0.06 units from the spinacz in x and y, so small
			// jitters on a tap do not start a drag.
			if(Vector2.Distance(targetPosition, spinacz.transform.position) > 0.06f && canDrag == false)
			{
				manager.violett.StartCoroutine("PlayIdle1");
				CursorScript.Instance.LockCursor(AdventureItemHintIcon.Grab);
				_cursorLocked = true;

				canDrag = true;
				ghost.SetActive(true);
				ghost.animation.Play("ghostShow");
				ghost.animation.Sample();
			}



		}


	}
	/// <summary>
	/// Stops PlayIdle1 by name and restarts violett's random idle without delay, starting from clip
	/// index 1.
	/// </summary>
	private void ViolettCancelHeadTrack()
	{
		manager.violett.StopCoroutine("PlayIdle1");
		manager.violett.StartIdle(0);
	}
}
