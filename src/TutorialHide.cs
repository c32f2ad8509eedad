/*
 * Stops the AnimationPlayer's animation when input starts on broadcastCollider, which is
 * subscribed in Awake.
 */
using UnityEngine;

public class TutorialHide : MonoBehaviour
{
	public BroadcastCollider broadcastCollider;
	public AnimationPlayer player;

	private void Awake()
	{
		broadcastCollider.Input += OnInput;

	}
	private void OnInput(InputPhase inputPhase, BroadcastCollider broadcastCollider)
	{
		if(inputPhase == InputPhase.InputStarted)
		{
			player.StopAnimation();
		}
	}
}
