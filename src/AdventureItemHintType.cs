public enum AdventureItemHintType
{
    /// <summary>
    /// Kinds of adventure item hint: Input, Use or Help, numbered from 0.
    /// </summary>
    Input,
    Use,
    Help,
}
