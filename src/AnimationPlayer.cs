/*
 * Drives one state of the legacy Animation component by hand, using deltas from
 * Time.realtimeSinceStartup rather than Time.deltaTime. Play or Sample selects a state and sets
 * isPlaying. Each Update measures the real-time delta, counts down an optional end time, and calls
 * AnimationUpdate, which advances the state's time and either wraps it or stops the state.
 * StopAnimation disables the state and raises onAnimationEnded with the state's name.
 */
using UnityEngine;

public class AnimationPlayer : MonoBehaviour
{
	public event OnAnimationEnded onAnimationEnded;
    /// <summary>
    /// These are re-seeded in OnEnable, so the first Update after the component is re-enabled does
    /// not see the time spent disabled as one huge delta.
    /// </summary>
    private float timeLastFrame;
    private float timeNow;

    private float myDeltaTime;
    private AnimationState currState;
	
	private bool isPlaying;
	private float currTime;
    /// <summary>
    /// A value of -1 means no limit. Any other value is the real-time seconds left before the
    /// animation is forced to stop.
    /// </summary>
    public float endTime;
	
	public bool playOnEnable;
    public bool randomStart;

    void OnEnable()
	{
        timeNow = Time.realtimeSinceStartup;
        timeLastFrame = timeNow;
		if(playOnEnable)
		{
            if (randomStart)
            {
                // Starts at a random offset between 0 and the default clip's length.
                Play(animation.clip.name, Random.Range(0.0f,animation.clip.length), 1.0f);
            }   
            else
            {
                Play(animation.clip.name);
            }
		}
	}
	
	void Update()
	{
        timeNow = Time.realtimeSinceStartup;
        myDeltaTime = timeNow - timeLastFrame;
        timeLastFrame = timeNow;
		if(isPlaying)
		{
            if (endTime != -1)
            {
                // When the countdown expires, the animation gets one final advance and then stops,
                // so the pose reflects the last partial frame.
                endTime -= myDeltaTime;
                if (endTime < 0)
                {
                    AnimationUpdate();
                    StopAnimation();
                    return;
                }
            }

			AnimationUpdate();
		}
	}

    void AnimationUpdate()
    {
        // The delta is scaled by speed. For example, speed 2 and a delta of 0.1 advance currTime
        // by 0.2, and a negative speed moves it backwards.
        currTime += myDeltaTime * currState.speed;
        currState.time = currTime;
        if (currState.speed > 0)
        {
            if (currTime >= currState.length)
            {
                // For a looping state, the overshoot wraps. With length 1 and currTime 1.05, time
                // becomes 0.05. Non-looping states are pinned at their length, sampled and
                // stopped.
                if (currState.wrapMode == WrapMode.Loop)
                {
                    currTime -= currState.length;
                    currState.time = currTime;
                }
                else
                {
                    currState.time = currState.length;
                    animation.Sample();
                    StopAnimation();
                }
            }
        }
        else if (currTime <= 0)
        {
            if (currState.wrapMode == WrapMode.Loop)
            {
                // For reverse playback, the wrap goes from the end. With length 1 and currTime
                // -0.1, time becomes 0.9. Non-looping states are pinned at 0.
                currTime = currState.length + currTime;
                currState.time = currTime;
            }
            else
            {
                currState.time = 0;
                animation.Sample();
                StopAnimation();
            }
        }
    }
	
	public void Play(string name, float startTime = 0, float speed = 1.0f, float finishTime = -1)
	{
		currTime = startTime;
        endTime = finishTime;
        currState = animation[name];
        if (currState == null)
        {
           Debug.LogWarning(name, this);
        }
		currState.time = currTime;
		currState.weight = 1;
		currState.speed = speed;
		currState.enabled = true;
		isPlaying = true;
		// Sampling applies the starting pose immediately instead of waiting for the next frame.
		animation.Sample();
	}
	
	/// <summary>
	/// Poses the named state at a normalized time (0 is the start, 1 is the end) with one Sample
	/// call, then disables the state again.
	/// </summary>
	public void Sample(string name, float normalizedTime)
	{
		currTime = normalizedTime;
		endTime = normalizedTime;
		currState = animation[name];
		currState.normalizedTime = normalizedTime;
		currState.weight = 1;
		currState.speed = 1;
		currState.enabled = true;
		isPlaying = true;
		animation.Sample();
		currState.enabled = false;
	}

    /// <summary>
    /// Restarts the component's default clip from time 0 at speed 1, with no end time.
    /// </summary>
    public void Play()
    {
        currTime = 0;
        endTime = -1;
        currState = animation[animation.clip.name];
        currState.time = currTime;
        currState.weight = 1;
        currState.speed = 1;
        currState.enabled = true;
        isPlaying = true;
        animation.Sample();
    }
	
	public void StopAnimation()
	{
		// This does nothing if no state was ever played, so no event is raised in that case.
		if(currState != null)
		{
			currState.enabled = false;
			isPlaying = false;
			if(onAnimationEnded != null)
				onAnimationEnded(currState.name);
		}
	}
	
	public float CurrentTime
	{
		// The value is clamped to the range 0 to the state length. It needs a state to have been
		// played first.
		get{return Mathf.Clamp(currTime, 0, currState.length);}
	}
	
	public bool IsPlaying
	{
		get{return isPlaying;}
	}
}
