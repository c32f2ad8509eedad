public enum CuckooState
{
    /// <summary>
    /// Six cuckoo states, AT_CLOCK through AT_VIOLETT, numbered 0 to 5.
    /// </summary>
    AT_CLOCK,
    AT_BRANCH,
    AT_NEST,
    AT_FOOTBRIDGE,
    FLIES,
    AT_VIOLETT,
}
