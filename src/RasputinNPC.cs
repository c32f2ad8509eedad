/*
 * Plays this NPC's idle and refusal animations. InvokeIdle starts the "Herbata" idle after 15.8
 * seconds, and PlayNoNo cancels that wait before choosing a Nope variant.
 */
using UnityEngine;
using System.Collections;

public class RasputinNPC : AdventureNPC
{
	public SoundPlayer siorbanie;

	public void InvokeIdle(string s, int p)
	{
		StartCoroutine("StartIdle");
	}
	IEnumerator StartIdle()
	{
		yield return new WaitForSeconds(15.8f);
		idleBehaviour.StartIdle("Herbata");
	}

	private void PlayOdkladanie()
	{
		animation.Play("NopeZHerbataOdkladanie");
	}
	public void PlayNoNo(string s, int p)
	{
		StopCoroutine("StartIdle");
		if(animation.IsPlaying("Idle3"))
		{
			// In the first second of Idle3 the plain Nope is used. Later, siorbanie stops and
			// NopeZHerbata plays, then NopeZHerbataOdkladanie after that clip's length.
			if(animation["Idle3"].time < 1f)
			{
				animation.CrossFade("Nope", 0.3f);
			}
			else
			{
				siorbanie.Stop(true);
				animation.CrossFade("NopeZHerbata", 0.5f);
				Invoke("PlayOdkladanie", animation["NopeZHerbata"].clip.length);
			}
		}
		else
		{
			animation.CrossFade("Nope", 0.3f);
		}
	}

}
