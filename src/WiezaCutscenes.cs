/// <summary>
/// Maps each named entry to a distinct int constant and uses every value from 0 to 63 once. Most
/// values follow the declaration order; the exceptions are the Winda_OnClick pairs, which are
/// declared Right first but numbered Left first. Shared names such as AIR_INIT_1 or
/// Global_ViolettHmm take values specific to this class, and as C# consts they are copied into
/// callers at compile time.
/// </summary>
public static class WiezaCutscenes
{
    public const int Violett_enter_kuchnia = 0;
    public const int Violett_enter_Default = 1;
    public const int Violett_enter_loading = 2;
    public const int Exit_Kuchnia = 3;
    public const int Wieza_Init = 4;
    public const int Palniki_OnEnter = 5;
    public const int Ogien_Click = 6;
    public const int Kartka_Init = 7;
    public const int Kartka_Take = 8;
    public const int Oltarz_Click = 9;
    public const int WiezaWajcha_0_Change = 10;
    public const int Winda_Start = 11;
    public const int Winda_Stop_0 = 12;
    public const int Winda_Stop_1 = 13;
    public const int Winda_Stop_2 = 14;
    public const int Winda_Stop_3 = 15;
    public const int ViolettNiePaczy = 16;
    /// <summary>
    /// Within each Winda_OnClick pair, Left holds the lower value; for example,
    /// Winda_OnClick_1_Left is 19 and Winda_OnClick_1_Right is 20.
    /// </summary>
    public const int Winda_OnClick_0_Right = 18;
    public const int Winda_OnClick_0_Left = 17;
    public const int Winda_OnClick_1_Right = 20;
    public const int Winda_OnClick_1_Left = 19;
    public const int Winda_OnClick_2_Right = 22;
    public const int Winda_OnClick_2_Left = 21;
    public const int Winda_OnClick_3_Right = 23;
    /// <summary>
    /// AIR, FLORA and WATER have four INIT/TAKE pairs each, from 24 to 47, and every TAKE is one
    /// above its INIT.
    /// </summary>
    public const int AIR_INIT_1 = 24;
    public const int AIR_TAKE_1 = 25;
    public const int AIR_INIT_2 = 26;
    public const int AIR_TAKE_2 = 27;
    public const int AIR_INIT_3 = 28;
    public const int AIR_TAKE_3 = 29;
    public const int AIR_INIT_4 = 30;
    public const int AIR_TAKE_4 = 31;
    public const int FLORA_INIT_1 = 32;
    public const int FLORA_TAKE_1 = 33;
    public const int FLORA_INIT_2 = 34;
    public const int FLORA_TAKE_2 = 35;
    public const int FLORA_INIT_3 = 36;
    public const int FLORA_TAKE_3 = 37;
    public const int FLORA_INIT_4 = 38;
    public const int FLORA_TAKE_4 = 39;
    public const int WATER_INIT_1 = 40;
    public const int WATER_TAKE_1 = 41;
    public const int WATER_INIT_2 = 42;
    public const int WATER_TAKE_2 = 43;
    public const int WATER_INIT_3 = 44;
    public const int WATER_TAKE_3 = 45;
    public const int WATER_INIT_4 = 46;
    public const int WATER_TAKE_4 = 47;
    public const int Klapa_Init = 48;
    public const int Klapa_Klik = 49;
    public const int Zawor_Init = 50;
    public const int Zawor_Klik = 51;
    /// <summary>
    /// The Cegla Init entries are 52 to 54 and their Klik entries are 56 to 58, with
    /// WiezaKomin_Init at 55 between them, so each Klik is its Init plus four.
    /// </summary>
    public const int Cegla_1_Init = 52;
    public const int Cegla_2_Init = 53;
    public const int Cegla_3_Init = 54;
    public const int WiezaKomin_Init = 55;
    public const int Cegla_1_Klik = 56;
    public const int Cegla_2_Klik = 57;
    public const int Cegla_3_Klik = 58;
    public const int Global_ViolettHmm = 59;
    public const int Global_ViolettNoNo = 60;
    /// <summary>
    /// Reset1_Click to Reset3_Click take 61 to 63, the highest values here.
    /// </summary>
    public const int Reset1_Click = 61;
    public const int Reset2_Click = 62;
    public const int Reset3_Click = 63;
}
