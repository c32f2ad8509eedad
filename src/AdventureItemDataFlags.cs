using System;

[Flags]
public enum AdventureItemDataFlags
{
    /// <summary>
    /// Bit flags for adventure item data: Default is no bits, External is bit 0.
    /// </summary>
    Default = 0,
    External = 1,
}
