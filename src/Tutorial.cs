/*
 * Shows a pointing-finger hint on the UI camera over a world object and runs it through appear,
 * gesture and disappear stages. The stages are chained by AnimationPlayer.onAnimationEnded, and
 * each handler unsubscribes itself before subscribing the next. While the finger is visible,
 * AllowCutscene is false and Update keeps the finger over its target. FingerHide restores both and
 * stamps the last cutscene time. The click coroutines wait until four seconds after the last
 * cutscene and until cutscenes can play.
 */
using UnityEngine;
using System.Collections;

public class Tutorial : MonoBehaviour
{
	public GameObject finger;
	public PoczatekManager manager;

	public Transform finger_pos1; //swipe strzalka na l
	public Transform finger_pos2; //klikanie na kartke
	public Transform finger_pos3; //klik guzik

	private bool isFingerShown = false;
	private Transform fingerTarget;


	private void Start()
	{
		finger.SetActive(false);

	}
	private void Update()
	{
	
		if(isFingerShown == true)
		{
			// Re-projected every frame so the finger stays over the target if the main camera
			// moves.
			Vector3 fingerPos = GetCameUIPosition(fingerTarget.position);
			
			// Shifted 5 units along world z.
			finger.transform.position = fingerPos + Vector3.forward * 5f;
		}
	}

	public Vector3 GetCameUIPosition(Vector3 gamePosition)
	{
		// Maps a world point to main-camera pixels and back out through the UI camera. The screen
		// point's z, its distance from the main camera, serves as the depth for the UI camera.
		Vector3 screenPoint = Camera.main.WorldToScreenPoint (gamePosition);
		return AdventureScene.Instance.gameUI.cam.ScreenToWorldPoint(screenPoint);
	}


	IEnumerator ShowSwipeFinger()
	{
		// Waits one frame before showing.
		yield return null;

		ShowFingerSwipe(finger_pos1);

	}
	IEnumerator ShowKartkaClickFinger()
	{
		do
		{
			yield return null;
		}
		while(CutsceneManager.Instance.LastCutsceneTime + 4f > Time.time || AdventureScene.Instance.CanPlayCutscene == false);

		// Stamps the time so later waits count from this hint.
		CutsceneManager.Instance.SetLastCutsceneTime();
		ShowFingerClick(finger_pos2);
		
	}
	IEnumerator ShowGuzikClickFinger()
	{
		do
		{
			yield return null;
		}
		while(CutsceneManager.Instance.LastCutsceneTime + 4f > Time.time || AdventureScene.Instance.CanPlayCutscene == false);

		
		ShowFingerClick(finger_pos3);		
	}




	public void ShowFingerClick(Transform target)
	{


		AdventureScene.Instance.AllowCutscene = false;

		fingerTarget = target;

		Vector3 fingerPos = GetCameUIPosition(target.position);

		finger.transform.position = fingerPos + Vector3.forward * 5f;
		finger.SetActive(true);
		isFingerShown = true;
		// Poses the finger at the first frame of the click gesture before the appear clip runs.
		finger.SampleAnimation(finger.animation.GetClip("palec_click"), 0);
		finger.GetComponent<AnimationPlayer>().Play("palec_on", 0, 1, -1);
		// Each stage handler removes itself before adding the next, so every stage fires once per
		// hint.
		finger.GetComponent<AnimationPlayer>().onAnimationEnded += FingerClickShow;
		
	}
	public void FingerClickShow(string name)
	{
		finger.GetComponent<AnimationPlayer>().onAnimationEnded -= FingerClickShow;
		finger.GetComponent<AnimationPlayer>().Play("palec_click", 0, 1, 2.75f);
		finger.GetComponent<AnimationPlayer>().onAnimationEnded += FingerEnded;
	}

	public void ShowFingerSwipe(Transform target)
	{

		AdventureScene.Instance.AllowCutscene = false;

		fingerTarget = target;

		Vector3 fingerPos = GetCameUIPosition(target.position);
		
		finger.transform.position = fingerPos + Vector3.forward * 5f;
		finger.SetActive(true);
		isFingerShown = true;
		finger.SampleAnimation(finger.animation.GetClip("palec_swipe"), 0);
		finger.GetComponent<AnimationPlayer>().Play("palec_on", 0, 1, -1);
		finger.GetComponent<AnimationPlayer>().onAnimationEnded += FingerSwipeShow;
	}
	public void FingerSwipeShow(string name)
	{

		finger.GetComponent<AnimationPlayer>().onAnimationEnded -= FingerSwipeShow;
		finger.GetComponent<AnimationPlayer>().Play("palec_swipe", 0, 1, 4f);
		finger.GetComponent<AnimationPlayer>().onAnimationEnded += FingerEnded;
	}
	public void FingerEnded(string name)
	{
		finger.GetComponent<AnimationPlayer>().onAnimationEnded -= FingerEnded;
		finger.GetComponent<AnimationPlayer>().Play("palec_off", 0, 1, -1);
		finger.GetComponent<AnimationPlayer>().onAnimationEnded += FingerHide;

	}
	public void FingerHide(string name)
	{
		// Last stage: cutscenes are allowed again and the next 4-second wait counts from here.
		CutsceneManager.Instance.SetLastCutsceneTime();
		finger.GetComponent<AnimationPlayer>().onAnimationEnded -= FingerHide;
		finger.SetActive(false);
		AdventureScene.Instance.AllowCutscene = true;
		isFingerShown = false;
	}
}
