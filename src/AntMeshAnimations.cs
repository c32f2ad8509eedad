using UnityEngine;

/// <summary>
/// Body clips of a clock ant: looping idle and walk cycles. The current clip and its time are
/// saved, so a restored ant walking along its path keeps its walk cycle.
/// </summary>
public class AntMeshAnimations : MonoBehaviour
{
    public const string CLIP_IDLE = "Idle";
    public const string CLIP_WALK = "Chod";

    private const float _FADE_TIME = 0.2f;
    private const int _NONE = 0;
    private const int _IDLE = 1;
    private const int _WALK = 2;

    private int m_CurrentClip = _NONE;

    /// <summary>
    /// Safe to call on every entry: sets the loop modes and resumes the current clip if it has
    /// stopped, keeping what Read restored.
    /// </summary>
    public void OnInitialize()
    {
        animation[CLIP_IDLE].wrapMode = WrapMode.Loop;
        animation[CLIP_WALK].wrapMode = WrapMode.Loop;

        string name = CurrentClipName;
        if (name != null && !animation.IsPlaying(name))
            animation.Play(name);
    }

    public void PlayWalkClip()
    {
        m_CurrentClip = _WALK;
        animation.CrossFade(CLIP_WALK, _FADE_TIME);
    }

    public void PlayIdleClip()
    {
        m_CurrentClip = _IDLE;
        animation.CrossFade(CLIP_IDLE, _FADE_TIME);
    }

    public void StopAllClips()
    {
        m_CurrentClip = _NONE;
        animation.Stop();
    }

    /// <summary>
    /// Layout: int clip (0 none, 1 idle, 2 walk), float clip time.
    /// </summary>
    public void Write(GameBinaryWriter writer)
    {
        string name = CurrentClipName;
        writer.Write(m_CurrentClip);
        writer.Write(name != null ? animation[name].time : 0f);
    }

    public void Read(GameBinaryReader reader)
    {
        m_CurrentClip = reader.ReadInt32();
        float time = reader.ReadSingle();

        string name = CurrentClipName;
        if (name == null)
        {
            animation.Stop();
        }
        else
        {
            animation.Play(name);
            animation[name].time = time;
        }
    }

    private string CurrentClipName
    {
        get
        {
            if (m_CurrentClip == _IDLE)
                return CLIP_IDLE;
            if (m_CurrentClip == _WALK)
                return CLIP_WALK;
            return null;
        }
    }
}
