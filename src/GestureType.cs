/// <summary>
/// The gesture an AdventureItem expects; a Swipe item reports horizontal swipes through OnSwipeSuccess.
/// </summary>
public enum GestureType
{
    None,
    Swipe,
}
