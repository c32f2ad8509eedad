/// <summary>
/// Possible platform statuses.
/// </summary>
public enum PlatformStatus
{
    /// <summary>
    /// Not yet initialized
    /// </summary>
    NotInitialized,

    /// <summary>
    /// Initalized and available
    /// </summary>
    Initalized,

    /// <summary>
    /// Platform is not available.
    /// </summary>
	NotAvailable
}
