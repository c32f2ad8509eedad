public enum ConeId
{
    /// <summary>
    /// Identifies a cone as LEFT (0) or RIGHT (1).
    /// </summary>
    LEFT,
    RIGHT,
}
