public enum AdventureItemHintIcon
{
    /// <summary>
    /// Icons a hint can show; None is 0 and Ignore is a separate -1.
    /// </summary>
    Ignore = -1,
    None = 0,
    Arrow = 1,
    Hand = 2,
    Walk = 3,
    Talk = 4,
    Exit = 5,
    Grab = 6,
    Swim = 7,
    Fireball = 8,
    Shield = 9,
    Plant = 10,
    LeverUpDown = 11,
    InventoryOut = 12,
}
