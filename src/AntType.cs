public enum AntType
{
    /// <summary>
    /// Two ant kinds, WORKING_ANT as 0 and LOCKING_ANT as 1.
    /// </summary>
    WORKING_ANT,
    LOCKING_ANT,
}
