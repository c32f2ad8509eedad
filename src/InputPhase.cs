/// <summary>
/// Phase of pointer input on a BroadcastCollider. InputStarted and Began are other names some
/// scripts use for the start of a press; they are the same value as InputBegan.
/// </summary>
public enum InputPhase
{
    FocusOn = 0,
    FocusOff = 1,
    InputBegan = 2,
    InputEnded = 3,
    InputStarted = InputBegan,
    Began = InputBegan,
}
