using UnityEngine;

/// <summary>
/// One of the two clock cones, each on its own GameObject with its own clips: the left cone has
/// "UwolnienieSzyszki1"/"RuchSzyszki1", the right one "UwolnienieSzyszki2"/"RuchSzyszki2". The end of
/// the release clip counts the release on the Clock; the end of the first swing hands over to the
/// other cone.
/// </summary>
public class ConeAnimations : AnimationHandler
{
    private const string CLIP_RELEASE = "UwolnienieSzyszki";
    private const string CLIP_MOVE = "RuchSzyszki";

    private ConeId m_Id;
    private Clock m_Parent;

    /// <summary>
    /// Also builds the clip events, whose clip names depend on the id.
    /// </summary>
    public void SetId(ConeId id)
    {
        m_Id = id;
        BuildOnFinishedEvent(ReleaseClipName, "OnReleaseFinished", 1.0f);
        BuildOnFinishedEvent(MoveClipName, "OnMoveFinished", 1.0f);
    }

    public void SetParent(Clock clock)
    {
        m_Parent = clock;
    }

    public void PlayReleaseClip()
    {
        PlayClip(ReleaseClipName);
    }

    /// <summary>
    /// Holds the last frame of the release clip without playing it, so calling it again or after
    /// the clip has ended changes nothing.
    /// </summary>
    public void ToReleased()
    {
        AnimationState state = Anim[ReleaseClipName];
        state.enabled = true;
        state.weight = 1f;
        state.normalizedTime = 1f;
        Anim.Sample();
        state.enabled = false;
    }

    public void OnReleaseFinished()
    {
        m_Parent.OnReleaseClipFinished(m_Id);
    }

    public void OnMoveFinished()
    {
        if (m_Parent.IsFistTime())
            m_Parent.OnFirstTimeMoveFinished(m_Id);
    }

    private string ReleaseClipName
    {
        get { return CLIP_RELEASE + ((int)m_Id + 1); }
    }

    private string MoveClipName
    {
        get { return CLIP_MOVE + ((int)m_Id + 1); }
    }
}
