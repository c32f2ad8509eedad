public enum CheckFlagOperator
{
    /// <summary>
    /// Comparison operators for a flag check, from Equals (0) to GreaterOrEqual (5).
    /// </summary>
    Equals,
    NotEquals,
    Less,
    LessOrEqual,
    Greater,
    GreaterOrEqual,
}
