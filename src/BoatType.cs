public enum BoatType
{
    /// <summary>
    /// Two boat kinds, Grasshopper as 0 and Small as 1.
    /// </summary>
    Grasshopper,
    Small,
}
