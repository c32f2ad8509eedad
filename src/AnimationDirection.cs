using UnityEngine;

/// <summary>
/// Plays one clip at a time forward or backward at ClipsSpeedMultiplier, with pause, resume and direction inversion.
/// Forward starts at time 0, backward at the clip's length.
/// </summary>
public class AnimationDirection : AnimationHandler
{
    protected string m_CurrentClipName;

    private bool m_Forward = true;
    private bool m_Paused;
    private float m_PausedSpeed;

    private float m_ClipsSpeedMultiplier = 1f;

    /// <summary>
    /// Absolute playback speed of the clips.
    /// </summary>
    public float ClipsSpeedMultiplier
    {
        get { return m_ClipsSpeedMultiplier; }
        set { m_ClipsSpeedMultiplier = value; }
    }

    /// <summary>
    /// Stops the previous clip and plays this one in the current direction; a new clip is never paused.
    /// </summary>
    public override void PlayClip(string clipName)
    {
        if (m_CurrentClipName != null)
        {
            Anim.Stop(m_CurrentClipName);
        }

        m_CurrentClipName = clipName;
        m_Paused = false;

        AnimationState state = Anim[clipName];
        state.speed = m_Forward ? ClipsSpeedMultiplier : -ClipsSpeedMultiplier;
        state.time = m_Forward ? 0f : state.length;
        Anim.Play(clipName);
    }

    public string GetCurrentClipName()
    {
        return m_CurrentClipName;
    }

    public bool IsForward()
    {
        return m_Forward;
    }

    public bool IsBackward()
    {
        return !m_Forward;
    }

    /// <summary>
    /// Flips the direction used by the next PlayClip; the playing clip is not touched.
    /// </summary>
    public void InvertDirection()
    {
        m_Forward = !m_Forward;
    }

    /// <summary>
    /// Reverses the clip where it stands.
    /// </summary>
    public void InvertClipExcludingTimeReset(string clipName)
    {
        AnimationState state = Anim[clipName];
        state.speed = -state.speed;
    }

    /// <summary>
    /// Reverses the clip and puts it at the start for its new direction.
    /// </summary>
    public void InvertClipIncludingTimeReset(string clipName)
    {
        AnimationState state = Anim[clipName];
        state.speed = -state.speed;
        state.time = state.speed >= 0f ? 0f : state.length;
    }

    /// <summary>
    /// Holds the current clip at its time; the clip stays enabled.
    /// </summary>
    public void Pause()
    {
        if (m_Paused || m_CurrentClipName == null)
        {
            return;
        }

        AnimationState state = Anim[m_CurrentClipName];
        m_PausedSpeed = state.speed;
        state.speed = 0f;
        m_Paused = true;
    }

    /// <summary>
    /// Gives the paused clip its speed back; does nothing when not paused.
    /// </summary>
    public void Resume()
    {
        if (!m_Paused)
        {
            return;
        }

        Anim[m_CurrentClipName].speed = m_PausedSpeed;
        m_Paused = false;
    }

    public void StopAnimation()
    {
        if (m_CurrentClipName != null)
        {
            Anim.Stop(m_CurrentClipName);
        }

        m_Paused = false;
    }
}
