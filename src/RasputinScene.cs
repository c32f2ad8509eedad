/*
 * Plays a bridge sound while the hero walks on the bridge and resumes it from where it last
 * stopped; the on-bridge flag comes from variable 30278 on entry and from ViolettMostek calls.
 */
using UnityEngine;

public class RasputinScene : AdventureScene
{
  public NPCController npcController;

  public SoundPlayer mostekSound;

  bool violettNaMostku = false;
  float mostekTime;

  public override void Update()
  {
    base.Update();

    if (Input.GetKeyDown(KeyCode.Alpha1))
      CutsceneManager.Instance.PlayCutscene(47);

    // play sound
    if (npcController.state==PathState.Moving && violettNaMostku==true)
    { PlayMostekSound(); }
    else
    { if (mostekSound.IsPlaying && mostekSound.FadeState!=FadeType.FadeOut)
      { mostekTime = mostekSound.audioSource.time + 0.5f;
        mostekSound.Stop(true); }
    }   
    
  }

  public override int OnBeforeEnter(bool play) 
  { ViolettMostek(string.Empty, AdventureManager.Instance.GetVariable(30278)); return -1; }

  public void ViolettMostek(string s, int p) 
  { if (p==0)
	 { violettNaMostku = false; }
    if (p==1)
	 { violettNaMostku = true; }
   }

  void PlayMostekSound() 
  { if (!mostekSound.IsPlaying)
    { mostekSound.Play();
      mostekSound.audioSource.time = mostekTime; } }
}
