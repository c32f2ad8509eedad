/// <summary>
/// Switches for the debug output of each area; all off by default.
/// </summary>
public static class DebuggerLog
{
    public static bool AdventureScene = false;
}
