public enum AttachedToState
{
    /// <summary>
    /// Attachment states Idle, Rowing, GoesOut, GoesIn and None, numbered 0 to 4.
    /// </summary>
    Idle,
    Rowing,
    GoesOut,
    GoesIn,
    None,
}
