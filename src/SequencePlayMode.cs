/// <summary>
/// Four sequence play modes, 0 to 3; Play is the default.
/// </summary>
public enum SequencePlayMode
{
    Play,
    Blend,
    Cross,
    CrossQueue,
}
