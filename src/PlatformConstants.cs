/// <summary>
///  PlatformConstants
/// </summary>
public static class PlatformConstants
{
    /// <summary>
    /// string.Format with this template and 5 gives "ACHIEVEMENT_5".
    /// </summary>
    public const string ACHIEVEMENT_TEMPLATE = "ACHIEVEMENT_{0}";
    public const int ACHIEVEMENT_COUNT = 21;
}
