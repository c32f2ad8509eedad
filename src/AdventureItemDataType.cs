public enum AdventureItemDataType
{
    /// <summary>
    /// Tells whether adventure item data describes an Item (0) or an NPC (1).
    /// </summary>
    Item,
    NPC,
}
