/*
 * Drives the caged character violett and the cage swing. The cage blends its "idle" and "swipe"
 * animations by animWeight. Swipes push the target weight in steps of 0.3, and Update eases toward
 * it or lets it decay. Violett cycles random idle clips through the RandomizeIdle coroutine, which
 * most actions stop and restart after a delay. While variable 30136 reads 0, a strong swing caught
 * in an early window of the swing loop triggers the hand-connect cutscene, and ConnectWithFairy
 * completes it. Head tracking goes through headController, with lookTarget indexed by LookAt
 * values.
 */
using UnityEngine;
using System.Collections;

public class ViolettCage : AdventureItem
{
	//Telekineza
	public GameObject violett;
	private AnimationState idleState;
	private AnimationState swipeState;
	/// <summary>
	/// Weight of the swipe layer on the cage; the idle layer gets 1 minus this.
	/// </summary>
	private float animWeight = 0f;
	private float targetWeight = 0f;
	private AnimationState swipeLeft;
	private AnimationState swipeRight;
	private AnimationState [] idleAnimation;
	private AnimationState idle;
	public enum CageDir
	{
		Left = 0,
		Right = 1
	}

	//Wrozka
	public FairyCage fairy;
	public GameObject blink;
	public enum LookAt
	{
		Spinacz = 0,
		SpinaczDuch = 1,
		Guzik = 2,
		Oszczynka = 3,
		Kartka = 4,
		Pstryczek = 5,
		Fairy = 6,
		Null = 99
	}
	public GameObject [] lookTarget;
	public NPCHeadController headController;
	private int telekineza = -1;
	public PoczatekManager manager;
	private float lastSwipeTime = 0f;
	/// <summary>
	/// True while animWeight is easing toward targetWeight; cleared when within 0.02.
	/// </summary>
	private bool blendWeight = false;
	/// <summary>
	/// Set once the connect window is hit; it blocks further swipes until ConnectWithFairy clears
	/// it.
	/// </summary>
	private bool canConnect = false;
	/// <summary>
	/// Index into idleAnimation that RandomizeIdle plays first.
	/// </summary>
	private int nextIdle;

	public override int OnBeforeEnter (bool play)
	{
		// Only the value 0 enables the connect logic in Update; 1 also turns off the help hint.
		telekineza = AdventureManager.Instance.GetVariable(30136);
		if(telekineza == 1)
		{
			allowHelpHint = false;
		}
		else
		{
			allowHelpHint = true;
		}
		return -1;
	}

	public override void OnInitialize ()
	{
		base.OnInitialize ();


		blink.SetActive(false);

		targetWeight = 0f;
		animWeight = 0f;

		idleState = animation["idle"];
		swipeState = animation["swipe"];

		// A fade length of 0 sets the weights at once: idle fully on, swipe off.
		animation.Blend(idleState.name, 1, 0);
		animation.Blend(swipeState.name, 0, 0);

		idleAnimation = new AnimationState[3];
		idleAnimation[0] = violett.animation["PlanszaPoczatek-Idle1"];
		idleAnimation[1] = violett.animation["PlanszaPoczatek-Idle2"];
		idleAnimation[2] = violett.animation["PlanszaPoczatek-Idle3"];

		swipeLeft = violett.animation["PlanszaPoczatek-BujanieLewo"];
		swipeRight = violett.animation["PlanszaPoczatek-BujaniePrawo"];

		swipeLeft.speed = 0.8f;
		swipeRight.speed = 0.8f;

		blendWeight = false;
		StartIdle();


		headController.TargetTransform = null;


	}

	public void SetLookTarget(LookAt lookAt)
	{
		if(lookAt == LookAt.Null)
		{
			headController.TargetTransform = null;
		}
		else
		{
			// The enum's integer value indexes lookTarget; Null (99) is handled above and never
			// indexes.
			headController.TargetTransform = lookTarget[(int)lookAt].transform;
		}

	}


	public void IsScared()
	{
		StopIdle();
		violett.animation.CrossFade("Spadanie", 0.5f);
		violett.animation.CrossFadeQueued("Zjazd", 0.5f);
	}


	public void KartkaClick(string s, int p)
	{

		// Reaching for the kartka is ignored while the swing weight is 0.6 or more.
		if(animWeight < 0.6f)
		{
			StopIdle();
			violett.animation.CrossFade("PlanszaPoczatek-SieganiePoKartke", 0.5f);
			StartIdle(1.5f);
			CutsceneManager.Instance.PlayCutscene(PoczatekCutscenes.Wait_1_5);
		}
	}

	public void CageCrash()
	{
		violett.animation.CrossFade("WypadZKlatki", 0.5f);
	}



	public void ForceMove(float time)
	{
		StopIdle();
		violett.animation.CrossFade("PlanszaPoczatek-ForceMove", 0.5f);
		StartIdle(time);
	}

	public override void OnSwipeSuccess (string successVariable, BroadcastCollider broadcastCollider)
	{
		if(AdventureScene.Instance.CanPlayCutscene == true)
		{
			lastSwipeTime = Time.timeSinceLevelLoad;
			
			// Variable 30139 selects the direction: 1 right, 0 left, and any other value ignores
			// the swipe.
			if(AdventureManager.Instance.GetVariable(30139) == 1)
			{
				SwipeRight();
			}
			if(AdventureManager.Instance.GetVariable(30139) == 0)
			{
				SwipeLeft();
			}
		}
		
		
	}

	private float GetTime()
	{
		if(violett.animation.IsPlaying(swipeLeft.name))
		{
			// Remaining fraction of the current loop of the playing swing clip, which SwipeDelay
			// waits as seconds. Example: normalizedTime 2.3 gives 0.7.
			return (1 - (swipeLeft.normalizedTime - Mathf.Floor(swipeLeft.normalizedTime)));
		}
		if(violett.animation.IsPlaying(swipeRight.name))
		{
			return (1 - (swipeRight.normalizedTime - Mathf.Floor(swipeRight.normalizedTime)));
		}
		return 0f;
	}

	IEnumerator SwipeDelay(CageDir dir)
	{
		yield return new WaitForSeconds(GetTime());
		if(dir == CageDir.Right)
		{
			SwipeRight();
		}
		else
		{
			SwipeLeft();
		}
	}

	private void SwipeRight()
	{
		if(canConnect == true)
		{
			return;
		}


		StopCoroutine("SwipeDelay");
		blendWeight = true;
		// From near rest, the swing phase is set so the right swing starts from where the cage
		// sits. Example: Left at 0.4 gives 0.75 - 0.15 = 0.6; otherwise 0.75. The creak volume is
		// 0.15 times the new target, for example 0.045 at 0.3.
		if(animWeight < 0.05f)
		{
			if(CageDirection == CageDir.Left)
			{
				swipeState.normalizedTime = 0.75f - (CageNormalizedTime - 0.25f);
			}
			else
			{
				swipeState.normalizedTime = 0.75f;
			}
			
			targetWeight = animWeight + 0.3f;

			SoundPlayer player = SoundSystem.Instance.GetPlayer();
			player.SetPlayerParams(SoundSystem.SoundPlayFlags.Sfx | SoundSystem.SoundPlayFlags.Custom, "1/klatka skrzyp");
			player.Play();
			player.customVolume = targetWeight * 0.15f;
			player.AdjustVolume(1f);

		}
		else if(CageDirection == CageDir.Left && CageNormalizedTime < 0.4f)
		{
			targetWeight = animWeight - 0.3f;
		}
		else
		{
			targetWeight = animWeight + 0.3f;
		}
		StopIdle();
		violett.animation.CrossFade(swipeRight.name, 0.2f);
		StartIdle(swipeRight.length);
	}

	private void SwipeLeft()
	{
		if(canConnect == true)
		{
			return;
		}

		StopCoroutine("SwipeDelay");
		blendWeight = true;
		if(animWeight < 0.05f)
		{
			if(CageDirection == CageDir.Right)
			{
				// Mirror of SwipeRight. Example: Right at 0.6 gives 0.25 + 0.15 = 0.4.
				swipeState.normalizedTime = 0.25f + (0.75f - CageNormalizedTime);
			}
			else
			{
				swipeState.normalizedTime = 0.25f;
			}
			
			targetWeight = animWeight + 0.3f;
		}
		else if(CageDirection == CageDir.Right && CageNormalizedTime < 0.9f)
		{
			targetWeight = animWeight - 0.3f;
		}
		else
		{
			targetWeight = animWeight + 0.3f;
		}
		StopIdle();
		violett.animation.CrossFade(swipeLeft.name, 0.2f);
		StartIdle(swipeLeft.length);
	}

	private void HandConnect(float deltaTime)
	{
		CutsceneManager.Instance.PlayCutscene(PoczatekCutscenes.Violett_Fairy);
		StopIdle();
		violett.animation.CrossFade("PlanszaPoczatek-LapanieWrozkiQTE", 0.5f);
		// Starts the clip deltaTime seconds in, so a trigger that came late stays in step with the
		// swing.
		violett.animation["PlanszaPoczatek-LapanieWrozkiQTE"].time = deltaTime;

	}
	/// <summary>
	/// Ends the connect sequence: the swing weights drop to zero, telekineza becomes 1 so Update
	/// stops checking for a connection, and spinaczItem switches to swipe input.
	/// </summary>
	public void ConnectWithFairy(string s, int p)
	{
		blink.SetActive(true);
		blink.animation.Play();
		blink.animation.Sample();
		SoundSystem.Instance.PlayAudioClip(SoundSystem.SoundPlayFlags.Sfx, "1/wyladowanie el");

		Camera.main.animation.Play();
		fairy.ViolettConnected();
		targetWeight = 0f;
		animWeight = 0f;
		blendWeight = false;
		animation.CrossFade("odepchniecie_violett");
		canConnect = false;
		telekineza = 1;
		manager.spinaczItem.allowInputHint = true;
		manager.spinaczItem.gestureType = GestureType.Swipe;
		allowHelpHint = false;
	}

	public void ResumeViolett()
	{
		// The cage blend resets to pure idle after 3.8 seconds, while violett's idle restarts now
		// from clip 0.
		Invoke("InvokeBlendReset", 3.8f);

		StartIdle(0, 0);
		fairy.StartIdle(2f);
	}
	private void InvokeBlendReset()
	{

		animation.Blend(idleState.name, 1, 0);
		animation.Blend(swipeState.name, 0, 0);
		animWeight = 0f;


	}

	public override void Update ()
	{
		base.Update ();

		// The cap of 1.2 means four rising swipes from rest (0.3, 0.6, 0.9, 1.2) are needed before
		// animWeight can exceed 1.
		targetWeight = Mathf.Clamp(targetWeight, 0f, 1.2f);

		
		float deltaTime = Time.timeSinceLevelLoad - lastSwipeTime;
		
		if(blendWeight == true)
		{
		animWeight = Mathf.Lerp(animWeight, targetWeight, Time.deltaTime * 4);
			if(Mathf.Abs(animWeight - targetWeight) < 0.02f)
			{
				blendWeight = false;
				animWeight = targetWeight;
			}
		}
		else if(canConnect == false)
		{
			if(deltaTime > 2f)
			{
				if(fairy.IsHandOn == true)
				{
					fairy.HandOff();	
				}
			}
			animWeight = Mathf.Lerp(animWeight, 0, Time.deltaTime * 0.1f);
		}


		if(telekineza == 0)
		{

			// The connect window opens when the weight is above 1 and the swing is within the
			// first 0.1666 seconds of its loop.
			if(animWeight > 1f && canConnect == false && CageTime > 0f && CageTime < 0.1666f)
			{

				canConnect = true;
			}
			// Once the loop passes 0.1666 s, HandConnect plays with the overshoot. Example:
			// CageTime 0.2 starts the clip 0.0334 s in. The IsPlaying check keeps it from
			// restarting every frame.
			if(canConnect == true && CageTime > 0.1666f && violett.animation.IsPlaying("PlanszaPoczatek-LapanieWrozkiQTE") == false)
			{
				HandConnect(CageTime - 0.1666f);
				AdventureScene.Instance.adventureCamera.cameraPlane.animation.Play("kamera_zoom_hand");
			}

			// The hand goes on the fairy when the weight exceeds 0.31 within 2 seconds of a swipe.
			if(animWeight > 0.31f && fairy.IsHandOn == false && deltaTime < 2f)
			{
				fairy.HandOn();
			}
		}



		idleState.weight = 1f - animWeight;
		swipeState.weight = animWeight;


	}
	public void PlaySfx()
	{
		// Creaks only above weight 0.08, with volume of 0.2 times the weight; for example 0.5
		// gives 0.1.
		if(animWeight > 0.08f)
		{
			SoundPlayer player = SoundSystem.Instance.GetPlayer();
			player.SetPlayerParams(SoundSystem.SoundPlayFlags.Sfx | SoundSystem.SoundPlayFlags.Custom, "1/klatka skrzyp");
			player.Play();
			player.customVolume = animWeight * 0.2f;
			player.AdjustVolume(1f);
		}
	}

	public void PlaySfx_Odepchniecie(int volume)
	{
		SoundPlayer player = SoundSystem.Instance.GetPlayer();
		player.SetPlayerParams(SoundSystem.SoundPlayFlags.Sfx | SoundSystem.SoundPlayFlags.Custom, "1/klatka skrzyp");
		player.Play();
		// Example: volume 100 gives customVolume 0.5.
		player.customVolume = volume * 0.005f;
		player.AdjustVolume(1f);
	}

	#region Idle
	/// <summary>
	/// Switches violett to the first idle and, once the 0.5 s crossfade ends, looks at SpinaczDuch;
	/// SpinaczDrag stops it by name.
	/// </summary>
	IEnumerator PlayIdle1()
	{
		StopIdle();
		violett.animation.CrossFade(idleAnimation[0].name, 0.5f);
		yield return new WaitForSeconds(0.5f);
		SetLookTarget(LookAt.SpinaczDuch);
	}

	/// <summary>
	/// Stopping by name before starting keeps at most one string-started RandomizeIdle running.
	/// </summary>
	public void StartIdle(float time = 0, int nextIdle = 1)
	{
		this.nextIdle = nextIdle;
		StopCoroutine("RandomizeIdle");
		StartCoroutine("RandomizeIdle", time);
	}
	public void StopIdle()
	{
		StopCoroutine("RandomizeIdle");
	}
	IEnumerator RandomizeIdle(float time)
	{

		yield return new WaitForSeconds(time);
		SetLookTarget(LookAt.Null);

		idle = idleAnimation[nextIdle];
		violett.animation.CrossFade(idle.name, 0.8f);
		while(true)
		{
			// Each clip is held for its length minus the 0.8 s crossfade, and the first idle for
			// three loops. Example: a 2 s clip waits 1.2 s, or 5.2 s if it is index 0.
			float waitTime = idle.length - 0.8f;
			if(idle == idleAnimation[0])
			{
				waitTime = idle.length*3 - 0.8f;
			}
			yield return new WaitForSeconds(waitTime); 

			int r = Random.Range(0, idleAnimation.Length);

			AnimationState newIdle = idleAnimation[r];




			// A repeat of the current idle is replaced by the next index, wrapping around; for
			// example, r 2 matching the current clip becomes 0.
			if(newIdle == idle)
			{
				if(r == idleAnimation.Length - 1)
				{
					r = 0;
				}
				else
				{
					r ++;
				}
			}
			idle = idleAnimation[r];
			violett.animation.CrossFade(idle.name, 0.8f);

		}
	}
	#endregion
	public float CageNormalizedTime
	{	
		get
		{
			// Fractional part of the swing loop; for example, 1.7 gives 0.7.
			return swipeState.normalizedTime - Mathf.Floor(swipeState.normalizedTime);
		}
	}
	public float CageTime
	{
		get
		{
			// Seconds elapsed within the current swing loop.
			return swipeState.time % swipeState.length;
		}
	}
	public CageDir CageDirection
	{
		get
		{
			// The first half of the loop maps to Left and the second to Right; for example, 0.3
			// gives Left and 0.6 gives Right.
			return (CageDir)Mathf.Floor(CageNormalizedTime * 2);
		}
	}


	public void PlayHand()
	{
		StopIdle();
		SetLookTarget(LookAt.Null);
		// Slows the catch clip to 0.7 and resumes idling after 2.5 seconds.
		violett.animation["PlanszaPoczatek-LapanieWrozki"].speed = 0.7f;
		violett.animation.CrossFade("PlanszaPoczatek-LapanieWrozki", 0.5f);
		StartIdle(2.5f);

	}
	public void PlayNothing()
	{
		SetLookTarget(LookAt.Null);
		StartIdle(0, 0);
	}

	public void PlayListen()
	{
		StartCoroutine("ListenLoop");
	}
	IEnumerator ListenLoop()
	{
		StopIdle();
		violett.animation.CrossFade("PlanszaPoczatek-Idle1", 1f);
		yield return new WaitForSeconds(1f);
		SetLookTarget(LookAt.Fairy);
	}

	public void CantDoIt(string s, int p)
	{
		StartCoroutine("CantDoItLoop", p);
	}
	IEnumerator CantDoItLoop(int id)
	{

		StopIdle();
		violett.animation.CrossFade("PlanszaPoczatek-Idle1", 0.8f);
		yield return new WaitForSeconds(0.8f);
		// p values 0 to 3 pick a look target; any other value looks nowhere.
		if(id == 0)
		{
			SetLookTarget(LookAt.Spinacz);
		}
		if(id == 1)
		{
			SetLookTarget(LookAt.Pstryczek);
		}
		if(id == 2)
		{
			SetLookTarget(LookAt.Guzik);
		}
		if(id == 3)
		{
			SetLookTarget(LookAt.Oszczynka);
		}

		// Looks for 1 s, clears the look for 0.1 s, plays NieWiem for 2.2 s, then returns to idle.
		yield return new WaitForSeconds(1f);
		SetLookTarget(LookAt.Null);
		yield return new WaitForSeconds(0.1f);
		violett.animation.CrossFade("NieWiem", 0.4f);
		yield return new WaitForSeconds(2.2f);
		StartIdle();
	}
}
