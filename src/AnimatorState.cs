public enum AnimatorState
{
    /// <summary>
    /// Two animator states, PECKING_AT_BRANCH as 0 and OTHER as 1.
    /// </summary>
    PECKING_AT_BRANCH,
    OTHER,
}
