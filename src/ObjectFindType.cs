/// <summary>
/// Item 1, SceneGameObject 2 and Model 4 combine; Any sets all bits.
/// </summary>
[System.Flags]
public enum ObjectFindType : byte
{
    None,
    Item,
    SceneGameObject,
    Model = 4,
    Any = byte.MaxValue,
}
