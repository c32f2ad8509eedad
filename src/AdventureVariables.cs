/// <summary>
/// Ids of the diva's melody variables. _n_KNOWN is 1 once the melody of weather n-1 is known.
/// </summary>
public static class AdventureVariables
{
    public const int DIVA_MUSIC_1_KNOWN = 30430;
    public const int DIVA_MUSIC_2_KNOWN = 30431;
    public const int DIVA_MUSIC_3_KNOWN = 30432;
    public const int DIVA_MUSIC_4_KNOWN = 30433;
    public const int DIVA_MUSIC_5_KNOWN = 30434;
    public const int DIVA_MUSIC_CURRENT = 30435;
    public const int DIVA_MUSIC_LAST_GIVEN = 30436;
    public const int DIVA_MUSIC_NO = 30437;
}
