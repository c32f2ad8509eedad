/// <summary>
/// Direction of a fade; None means no fade is running.
/// </summary>
public enum FadeType
{
    None = 0,
    FadeIn = 1,
    FadeOut = 2,
}
