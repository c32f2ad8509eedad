using UnityEngine;
using System.Collections;

/// <summary>
/// Fairy next to the heroine's cage. It reacts while her hand reaches out and when she catches it;
/// otherwise it plays its looping idle.
/// </summary>
public class FairyCage : AdventureItem
{
    public const string CLIP_IDLE = "Idle";
    public const string CLIP_HAND_ON = "Reka";
    public const string CLIP_CONNECTED = "Polaczenie";

    private bool m_HandOn = false;

    /// <summary>
    /// True from HandOn until HandOff or ViolettConnected.
    /// </summary>
    public bool IsHandOn
    {
        get { return m_HandOn; }
    }

    public void HandOn()
    {
        m_HandOn = true;
        StopCoroutine("Idle");
        animation.CrossFade(CLIP_HAND_ON, 0.3f);
    }

    public void HandOff()
    {
        m_HandOn = false;
        StartIdle(0f);
    }

    public void ViolettConnected()
    {
        m_HandOn = false;
        StopCoroutine("Idle");
        animation.CrossFade(CLIP_CONNECTED, 0.3f);
    }

    /// <summary>
    /// Restarts the idle after delay seconds; a new call replaces a pending one.
    /// </summary>
    public void StartIdle(float delay)
    {
        StopCoroutine("Idle");
        StartCoroutine("Idle", delay);
    }

    IEnumerator Idle(float delay)
    {
        yield return new WaitForSeconds(delay);
        animation[CLIP_IDLE].wrapMode = WrapMode.Loop;
        animation.CrossFade(CLIP_IDLE, 0.5f);
    }
}
