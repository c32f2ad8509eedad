public enum AttachedToType
{
    /// <summary>
    /// Kinds of attachment target, from Elevator (0) to SmallboatJumpAirBridge (4).
    /// </summary>
    Elevator,
    SmallBoat,
    GrasshopperBoat,
    ForceJumpBridge,
    SmallboatJumpAirBridge,
}
