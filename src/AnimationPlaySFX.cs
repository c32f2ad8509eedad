/*
 * Plays the assigned SoundPlayer, or, when none is set, has the SoundSystem singleton play the
 * sound effect named at index id.
 */
using UnityEngine;

public class AnimationPlaySfx : MonoBehaviour {
	public string[] clipName;
	public SoundPlayer player;

	public void PlaySfx(int id)
	{
		if (player == null)
			SoundSystem.Instance.PlayAudioClip(SoundSystem.SoundPlayFlags.Sfx, clipName[id]);
		else
			player.Play();
	}
}
