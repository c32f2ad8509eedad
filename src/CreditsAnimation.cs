using UnityEngine;

/// <summary>
/// One credits caption, played by the Animation on its GameObject in scaled time.
/// </summary>
public class CreditsAnimation : MonoBehaviour
{
    /// <summary>
    /// Plays the caption from the start.
    /// </summary>
    public void Play()
    {
        animation.Rewind();
        animation.Play();
    }

    /// <summary>
    /// True from Play until the animation has run its length.
    /// </summary>
    public bool IsPlaying
    {
        get { return animation.isPlaying; }
    }
}
