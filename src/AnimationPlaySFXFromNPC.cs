/*
 * Plays the same sound as the plain effect player, but only when the animation state named at the
 * same index is enabled with a weight above 0.5. This keeps faded-out or disabled clips from
 * triggering sounds. clipName and animationClipName are paired by index.
 */
using UnityEngine;

public class AnimationPlaySfxFromNPC : MonoBehaviour 
{
	public string[] clipName;
	public string[] animationClipName;
	
	public SoundPlayer player;
	
	public void PlaySfxClip(int id)
	{
		if(animation[animationClipName[id]].enabled &&
		   animation[animationClipName[id]].weight > 0.5f)
		{
			PlaySfx(id);
		}
	}
	
	private void PlaySfx(int id)
	{
		if (player == null)
			SoundSystem.Instance.PlayAudioClip(SoundSystem.SoundPlayFlags.Sfx, clipName[id]);
		else
			player.Play();
	}
}
