using UnityEngine;

/// <summary>
/// Full-screen overlay on this object's renderer: fading out raises its alpha to 1 (black), fading
/// in lowers it to 0. Uses unscaled time, so it runs whatever Time.timeScale is.
/// </summary>
public class Fade : MonoBehaviour
{
    public delegate void FadeFinishedHandler(FadeType fadeType);

    /// <summary>
    /// Raised once when a fade reaches its end.
    /// </summary>
    public event FadeFinishedHandler FadeFinished;

    private FadeType fadeType = FadeType.None;
    private float fadeSpeed;
    private float alpha;

    public bool IsFading
    {
        get { return fadeType != FadeType.None; }
    }

    void Awake()
    {
        alpha = renderer.material.color.a;
    }

    /// <summary>
    /// Starts a fade at fadeSpeed alpha per second (1 = one second), from the current alpha;
    /// replaces a fade still running.
    /// </summary>
    public void StartFade(FadeType fadeType, float fadeSpeed)
    {
        this.fadeType = fadeType;
        this.fadeSpeed = fadeSpeed;
    }

    public void FadeOut(float fadeSpeed)
    {
        StartFade(FadeType.FadeOut, fadeSpeed);
    }

    void Update()
    {
        if (fadeType == FadeType.None)
            return;

        float step = fadeSpeed * Time.unscaledDeltaTime;
        alpha = Mathf.Clamp01(fadeType == FadeType.FadeOut ? alpha + step : alpha - step);

        Color c = renderer.material.color;
        c.a = alpha;
        renderer.material.color = c;

        if (alpha == (fadeType == FadeType.FadeOut ? 1f : 0f))
        {
            // Cleared before raising, so a handler can start the next fade.
            FadeType finished = fadeType;
            fadeType = FadeType.None;

            if (FadeFinished != null)
                FadeFinished(finished);
        }
    }
}
