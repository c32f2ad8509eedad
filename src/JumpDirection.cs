/// <summary>
/// The two ways a jump can go: in or out.
/// </summary>
public enum JumpDirection
{
    DIRECTION_JUMP_IN,
    DIRECTION_JUMP_OUT,
}
