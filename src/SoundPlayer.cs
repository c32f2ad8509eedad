using UnityEngine;

/// <summary>
/// Plays one voice through its AudioSource: the clip set on the source in the scene, or the one
/// chosen by SetPlayerParams. Stop(true) fades out first and the sound counts as playing until the
/// fade ends. Finished is raised once each time playback ends.
/// </summary>
public class SoundPlayer : MonoBehaviour
{
    private const float _FADE_OUT_TIME = 0.5f;

    public AudioSource audioSource;
    public SoundSystem.SoundPlayFlags flags = SoundSystem.SoundPlayFlags.Sfx;

    /// <summary>
    /// Volume used instead of the source's own volume when flags contain Custom.
    /// </summary>
    public float customVolume = 1f;

    public event SoundPlayerFinishedEventHandler Finished;

    private float baseVolume = 1f;
    private FadeType fadeState = FadeType.None;
    private float fadeTime;
    private float fadeStartVolume;
    private bool playing = false;

    private void Awake()
    {
        if (audioSource == null)
            audioSource = GetComponent<AudioSource>();
        if (audioSource == null)
            audioSource = gameObject.AddComponent<AudioSource>();
        // The volume set on the source in the scene is the player's volume.
        baseVolume = audioSource.volume;
    }

    public bool IsPlaying
    {
        get { return audioSource.isPlaying; }
    }

    /// <summary>
    /// FadeOut while Stop(true) is fading the sound, otherwise None.
    /// </summary>
    public FadeType FadeState
    {
        get { return fadeState; }
    }

    /// <summary>
    /// Sets the flags and clip for the next Play; it does not start playback.
    /// </summary>
    public void SetPlayerParams(SoundSystem.SoundPlayFlags flags, string clipName)
    {
        this.flags = flags;
        audioSource.clip = SoundSystem.Instance.LoadClip(clipName);
    }

    /// <summary>
    /// Starts the clip from its beginning, restarting the voice if it already plays and cancelling a
    /// fade-out. Without a clip nothing plays and the player reports itself finished at once.
    /// </summary>
    public void Play()
    {
        fadeState = FadeType.None;
        AdjustVolume(1f);
        audioSource.Play();
        playing = audioSource.isPlaying;
        if (!playing)
            RaiseFinished();
    }

    /// <summary>
    /// fade true ramps the volume to 0 over half a second before stopping; a second call during the
    /// fade keeps the running one. Does nothing when not playing.
    /// </summary>
    public void Stop(bool fade)
    {
        if (!playing || !audioSource.isPlaying)
            return;

        if (!fade)
        {
            Finish();
        }
        else if (fadeState != FadeType.FadeOut)
        {
            fadeState = FadeType.FadeOut;
            fadeTime = 0f;
            fadeStartVolume = audioSource.volume;
        }
    }

    /// <summary>
    /// Applies the volume at once: customVolume with the Custom flag, otherwise the player's own
    /// volume, times factor.
    /// </summary>
    public void AdjustVolume(float factor)
    {
        float volume = (flags & SoundSystem.SoundPlayFlags.Custom) != 0 ? customVolume : baseVolume;
        audioSource.volume = volume * factor;
    }

    private void Update()
    {
        if (!playing)
            return;

        if (!audioSource.isPlaying)
        {
            Finish();
            return;
        }

        if (fadeState == FadeType.FadeOut)
        {
            // Audio ignores the time scale, so the fade uses unscaled time.
            fadeTime += Time.unscaledDeltaTime;
            audioSource.volume = fadeStartVolume * Mathf.Clamp01(1f - fadeTime / _FADE_OUT_TIME);
            if (fadeTime >= _FADE_OUT_TIME)
                Finish();
        }
    }

    private void Finish()
    {
        audioSource.Stop();
        fadeState = FadeType.None;
        RaiseFinished();
    }

    private void RaiseFinished()
    {
        playing = false;
        if (Finished != null)
            Finished(this);
    }
}
