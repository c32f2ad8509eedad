using UnityEngine;

/// <summary>
/// Plays the clips of the Animation on its GameObject and puts named calls on them: events built here are clip
/// events, so the Animation sends them to every component of the GameObject when playback passes their time.
/// </summary>
public class AnimationHandler : MonoBehaviour
{
    private Animation m_Animation;

    /// <summary>
    /// Looked up on first use, because other components build events from their own Awake, possibly before this one.
    /// </summary>
    protected Animation Anim
    {
        get
        {
            if (m_Animation == null)
            {
                m_Animation = GetComponent<Animation>();
            }
            return m_Animation;
        }
    }

    public virtual void Awake()
    {
        m_Animation = GetComponent<Animation>();
    }

    /// <summary>
    /// Calls functionName when playback passes normalizedTime (0 = start: a forward play starting, or a backward play
    /// ending).
    /// </summary>
    public void BuildOnStartedEvent(string clipName, string functionName, float normalizedTime)
    {
        BuildEvent(clipName, functionName, normalizedTime);
    }

    /// <summary>
    /// Calls functionName when the clip reaches normalizedTime (1 = end).
    /// </summary>
    public void BuildOnFinishedEvent(string clipName, string functionName, float normalizedTime)
    {
        BuildEvent(clipName, functionName, normalizedTime);
    }

    /// <summary>
    /// Restarts the clip from its beginning and stops the others of its layer, so its events fire again.
    /// </summary>
    public virtual void PlayClip(string clipName)
    {
        Anim.Stop(clipName);
        Anim.Play(clipName);
    }

    /// <summary>
    /// Fades to the clip; a clip that has ended or is not playing starts over, so it can follow itself.
    /// </summary>
    public void CrossFadeToClip(string clipName, float fadeLength)
    {
        AnimationState state = Anim[clipName];

        if (!state.enabled || state.time >= state.length)
        {
            state.time = 0f;
        }

        Anim.CrossFade(clipName, fadeLength);
    }

    /// <summary>
    /// Events live on the shared clip, so one already built by another handler of the same clip is not added twice.
    /// </summary>
    private void BuildEvent(string clipName, string functionName, float normalizedTime)
    {
        AnimationClip clip = Anim.GetClip(clipName);
        float time = normalizedTime * clip.length;

        foreach (AnimationEvent existing in clip.events)
        {
            if (existing.functionName == functionName && existing.time == time)
            {
                return;
            }
        }

        clip.AddEvent(new AnimationEvent { functionName = functionName, time = time });
    }
}
