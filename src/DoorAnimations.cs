using UnityEngine;

/// <summary>
/// Cuckoo door of the clock. Opening is one-way: further calls leave the open door alone. When the
/// opening clip ends the Clock lets the cuckoo out.
/// </summary>
public class DoorAnimations : AnimationHandler
{
    public const string CLIP_OPEN = "OtwarcieDrzwi";

    private Clock m_Clock;
    private bool m_Open = false;

    public override void Awake()
    {
        base.Awake();
        BuildOnFinishedEvent(CLIP_OPEN, "OnOpenClipFinished", 1.0f);
    }

    public void Init(Clock clock)
    {
        m_Clock = clock;
    }

    public void OpenDoor()
    {
        if (m_Open)
            return;
        m_Open = true;
        PlayClip(CLIP_OPEN);
    }

    public void OnOpenClipFinished()
    {
        m_Clock.OnCuckooDoorOpen();
    }
}
