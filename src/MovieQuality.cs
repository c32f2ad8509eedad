/// <summary>
/// Two movie quality levels; Low is 0 and therefore the default.
/// </summary>
public enum MovieQuality
{
    Low,
    High,
}
