/// <summary>
/// Item states are int constants rather than an enum, so they compare directly with plain int
/// values. Codes run from 0 to 26, NotInitialized through Blocked, but Normal reuses 0 and Loading
/// reuses 1, so a raw 0 or 1 cannot tell NotInitialized from Normal or Spawned from Loading.
/// </summary>
public static class AdventureItemState
{
    public const int NotInitialized = 0;
    public const int Spawned = 1;
    public const int NotEnabled = 2;
    public const int Invisible = 3;
    public const int Taken = 4;
    public const int Ready = 5;
    public const int Finished = 6;
    public const int Opened = 7;
    public const int Closed = 8;
    public const int Wear = 9;
    public const int ON = 10;
    public const int OFF = 11;
    public const int Placed = 12;
    public const int Given = 13;
    public const int Empty = 14;
    public const int Full = 15;
    public const int Yes = 16;
    public const int No = 17;
    public const int Down = 18;
    public const int Up = 19;
    public const int Left = 20;
    public const int Right = 21;
    public const int Visible = 22;
    public const int Hiden = 23;
    public const int Pushed = 24;
    public const int Moved = 25;
    public const int Blocked = 26;
    public const int Normal = 0;
    public const int Loading = 1;
}
