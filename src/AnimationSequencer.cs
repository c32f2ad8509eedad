/*
 * BaseAnimationCutsceneClip reads one clip description from a GameBinaryReader: a name, a flag
 * mask, then only the optional values whose flags are set. AnimationSequencer plays a list of
 * these on another object's Animation. In CrossQueue mode it queues every cross fade at once and
 * times the whole run. In the other modes it plays one clip at a time. Update counts down
 * animationTimeLeft and advances to the next clip, carrying any overshoot into it. When the list
 * runs out, SequenceFinished clears isPlaying and invokes sequenceFinished.
 */
using System.Collections.Generic;
using UnityEngine;


public class BaseAnimationCutsceneClip
{
     public ClipParameters clipParameters;
     public string clipName;
     public float start;
     public float length;
     public float speed;
     public float transitionTime;
     public float blendWeight;
     public WrapMode wrapMode;
     public AnimationBlendMode blendMode;
    /// <summary>
    /// The stream order is fixed: name, flag int, start, length, speed, wrap mode, blend weight,
    /// transition time, blend mode. Wrap mode comes before blend weight here, unlike the field
    /// order. Start and NormalizedStart share one float, and so do Length and NormalizedLength.
    /// </summary>
    public BaseAnimationCutsceneClip(GameBinaryReader reader)
    {
        clipName = reader.ReadString(); 
        clipParameters = (ClipParameters)reader.ReadInt32();
        if (HasStart || HasNormalizedStart)
            start = reader.ReadSingle();
        if (HasLength || HasNormalizedLength)
            length = reader.ReadSingle();
        if (HasSpeed)
            speed = reader.ReadSingle();
        if (HasWrapMode)
            wrapMode = (WrapMode)reader.ReadInt32();
        if (HasBlendWeight)
            blendWeight = reader.ReadSingle();
        if (HasTransitionTime)
            transitionTime = reader.ReadSingle();
        if(HasBlendMode)
            blendMode = (AnimationBlendMode)reader.ReadInt32();
    }

    /// <summary>
    /// Each Has property tests a single bit of clipParameters, so any combination of flags can be
    /// set.
    /// </summary>
    public bool HasStart {get{return (clipParameters & ClipParameters.Start) != 0;}}
    public bool HasNormalizedStart { get { return (clipParameters & ClipParameters.NormalizedStart) != 0; } }
    public bool HasLength { get { return (clipParameters & ClipParameters.Length) != 0; } }
    public bool HasNormalizedLength { get { return (clipParameters & ClipParameters.NormalizedLength) != 0; } }
    public bool HasSpeed { get { return (clipParameters & ClipParameters.Speed) != 0; } }
    public bool HasTransitionTime { get { return (clipParameters & ClipParameters.TransitionTime) != 0; } }
    public bool HasBlendWeight { get { return (clipParameters & ClipParameters.BlendWeight) != 0; } }
    public bool HasWrapMode { get { return (clipParameters & ClipParameters.WrapMode) != 0; } }
    public bool HasBlendMode { get { return (clipParameters & ClipParameters.BlendMode) != 0; } }
}

/// <summary>
/// AnimationSequencer is a script which controls playing multiple animations in a given order or randomly, setup in the editor.
/// Manually add all of your animation, transition, random parameters and their
/// range in the variables below.
/// </summary>
public class AnimationSequencer : MonoBehaviour
{
    /// <summary>
    /// The default transition time (cross fade, etc)
    /// </summary>
    static public float DefaultTransitionTime = 0.5f;

	/// <summary>
	/// The event that is called when the sequence is done
	/// </summary>	
    public ClipSequenceFinishedHandler sequenceFinished;

    //our collection of clips to play
    List<BaseAnimationCutsceneClip> clips;

    //the object to animate
    GameObject animateObject;

    //the sequence index that we're on
    int seqIdx;
    /// <summary>
    /// Gates the countdown in Update. It is cleared by SequenceFinished or Stop.
    /// </summary>
    bool isPlaying;

    //the "mode" of play
    SequencePlayMode playMode;

    //the amount of time left playing the current clip
    float animationTimeLeft;

    public void PlaySequence(List<BaseAnimationCutsceneClip> clips, SequencePlayMode playMode, GameObject animateObject)
    {
        this.clips = clips;
        this.animateObject = animateObject;
        this.playMode = playMode;
        // An empty list starts nothing, leaves isPlaying as it was and raises no finished
        // callback.
        if (clips.Count > 0)
        {
            isPlaying = true;
            seqIdx = 0;
            if (playMode == SequencePlayMode.CrossQueue)
            {
                animationTimeLeft = 0;
                seqIdx = clips.Count - 1;
                for (int i = 0; i < clips.Count; i++)
                {
                    float transitionTime = DefaultTransitionTime;
                    if (clips[i].HasTransitionTime)
                        transitionTime = clips[i].transitionTime;

                    // The total time is the sum of the clip lengths, minus one transition for each
                    // clip after the first, since each cross fade overlaps. For clips of 2 s and 3
                    // s with 0.5 s transitions, this gives 4.5 s. Only the transition time of each
                    // clip is used in this mode.
                    animationTimeLeft += animateObject.animation[clips[i].clipName].length;
                    if (i == 0)
                    {
                        animateObject.animation.CrossFade(clips[i].clipName, transitionTime);
                    }
                    else
                    {
                        animationTimeLeft -= transitionTime;
                        animateObject.animation.CrossFadeQueued(clips[i].clipName, transitionTime);
                    }
                }
            }
            else
            {
                // The other modes start with the first clip and no carried-over time.
                PlaySequenceAnimationClip(clips[seqIdx], 0);
            }
        }
    }

    void Update()
    {
        if (isPlaying && animationTimeLeft > 0)
        {
            // When this goes negative, its magnitude is the overshoot. For example, 0.1 s left and
            // a 0.15 s frame give -0.05, so the next clip starts 0.05 s in.
            animationTimeLeft -= Time.deltaTime;
            if (animationTimeLeft < 0)
            {
                if (playMode == SequencePlayMode.CrossQueue)
                    SequenceFinished();
                else
                {
                    seqIdx++;
                    if (seqIdx <= clips.Count - 1)
                    {
                        PlaySequenceAnimationClip(clips[seqIdx], Mathf.Abs(animationTimeLeft));
                    }
                    else
                    {
                        SequenceFinished();
                    }
                }
            }
        }
    }

    //plays the current clip
    void PlaySequenceAnimationClip(BaseAnimationCutsceneClip clip, float delta)
    {
		// invalid check on a null object
		if( animateObject.animation == null || animateObject.animation[clip.clipName] == null )
		{
			// When the clip's state can't be found, this ends the whole sequence, but only if a
			// handler is registered.
			if( sequenceFinished != null )
				SequenceFinished();
			return;
		}	
		
        AnimationState state = animateObject.animation[clip.clipName];
        state.speed = 1;
        // A value of -1 means no explicit length yet. The time left is then derived from the
        // state's position further down.
        animationTimeLeft = -1;
        float blendWeight = 1;
        float transitionTime = DefaultTransitionTime;
        if (clip.HasTransitionTime)
            transitionTime = clip.transitionTime;
        if (clip.HasBlendWeight)
            blendWeight = clip.blendWeight;
        if (clip.HasWrapMode)
            state.wrapMode = clip.wrapMode;
        if (clip.HasBlendMode)
            state.blendMode = clip.blendMode;

        // Play and Blend are checked by separate ifs, and Cross only as an alternative to Blend.
        // Speed is set only after the play call.
        if (playMode == SequencePlayMode.Play)
        {
            animateObject.animation.Play(clip.clipName);
        }
        if (playMode == SequencePlayMode.Blend)
        {
            animateObject.animation.Blend(clip.clipName, blendWeight, transitionTime);
        }
        else if (playMode == SequencePlayMode.Cross)
        {
            animateObject.animation.CrossFade(clip.clipName, transitionTime);
        }

        if (clip.HasSpeed)
            state.speed = clip.speed;

        // Converts the carried-over time into clip time at the clip's speed, always as a positive
        // amount.
        delta = Mathf.Abs(delta * state.speed);
        if (clip.HasStart)
            state.time = clip.start;

        // The shared start value is either seconds or a 0-to-1 fraction. The carried delta is then
        // added on top of it.
        if (clip.HasNormalizedStart)
            state.normalizedTime = clip.start;

         //if we have start, nom start, than delta is relative

        
        state.time += delta;
        if (clip.HasLength)
            animationTimeLeft = clip.length;

        if (clip.HasNormalizedLength)
            animationTimeLeft = clip.length * state.length;

        //if we don't have stat normalized or nomralized, we delta is not relative to start/end
        if(!(clip.HasStart || clip.HasNormalizedStart))
        {
            //going forward or backwards?
            if(state.speed < 0)
            {
                // Without an explicit start, forward clips begin delta in, and reverse clips begin
                // delta before the end.
                state.time = state.length - delta;
            }
            else
            {
                state.time = delta;
            }
        }

        

        if (animationTimeLeft <= 0)
        {
            if (state.speed > 0)
            {
                // The time left is the remaining clip distance divided by the speed. For example,
                // length 2, time 0.5 and speed 2 give 0.75 s. Going in reverse, time 1.5 at speed
                // -0.5 gives 3 s.
                animationTimeLeft = (state.length - state.time) * Mathf.Abs(1 / state.speed);
            }
            else
            {
                animationTimeLeft = (state.time) * Mathf.Abs(1 / state.speed);
            }
        }

        animationTimeLeft -= delta;

        // Applies the new pose at once, before the next animation update.
        animateObject.animation.Sample();
    }

    /// <summary>
    /// This is public, so callers can end a sequence early and still get the callback.
    /// </summary>
    public void SequenceFinished()
    {
        isPlaying = false;
        if (sequenceFinished != null)
            sequenceFinished();
    }

	/// <summary>
	/// This only stops the countdown. The animations keep running, and no callback is raised.
	/// </summary>
	public void Stop()
	{
		isPlaying = false;
	}
}
