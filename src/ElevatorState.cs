/// <summary>
/// Two resting positions, Up and Down, and the moves between them.
/// </summary>
public enum ElevatorState
{
    Up,
    Down,
    GoingUp,
    GoingDown,
}
