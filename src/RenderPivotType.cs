/// <summary>
/// Six pivot modes; each base mode is followed by its Static variant.
/// </summary>
public enum RenderPivotType
{
    Default,
    DefaultStatic,
    VirtualZ,
    VirtualZStatic,
    DistanceZ,
    DistanceZStatic,
}
