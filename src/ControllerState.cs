public enum ControllerState
{
    /// <summary>
    /// States numbered from 1; both jump-bridge states share 5, so they compare equal.
    /// </summary>
    Walkmesh = 1,
    ForceJump = 2,
    Elevator = 3,
    Boat = 4,
    SmallboatJumpBridge = 5,
    GrasshopperBoatJumpBridge = 5,
}
