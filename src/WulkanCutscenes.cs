/// <summary>
/// Gives each named entry a distinct int constant and covers 0 to 59 once each. Only the first two
/// entries break the declaration order: Global_ViolettNoNo is 1 and Global_ViolettHmm is 0. The
/// same numbers appear in the other Cutscenes classes under other names, and the same names under
/// other numbers, so a number needs its class to be read. As C# consts, they are compiled into
/// every caller.
/// </summary>
public static class WulkanCutscenes
{
    public const int Global_ViolettNoNo = 1;
    public const int Global_ViolettHmm = 0;
    public const int violett_enter = 2;
    /// <summary>
    /// Each Ukryty_P init is followed by its Use one higher, from 3 to 10; the Dwarf_Hole entries
    /// follow the same Init-then-value pattern from 26 to 33.
    /// </summary>
    public const int Ukryty_P1_init = 3;
    public const int Ukryty_P1_Use = 4;
    public const int Ukryty_P2_init = 5;
    public const int Ukryty_P2_Use = 6;
    public const int Ukryty_P3_init = 7;
    public const int Ukryty_P3_Use = 8;
    public const int Ukryty_P4_init = 9;
    public const int Ukryty_P4_Use = 10;
    public const int Wulkan_Kartka_init = 11;
    public const int Wulkan_Kartka_Take = 12;
    public const int Listek_init = 13;
    public const int Listek_Use = 14;
    public const int Szuflada_Init = 15;
    public const int Szuflada_Click = 16;
    public const int Cannon_Shoot = 17;
    public const int Cannon_Run = 18;
    public const int Cannon_Reload = 19;
    public const int Cannon_Reload_Sound = 20;
    public const int Move_On_Ladder = 21;
    public const int Perla_init = 22;
    public const int Perla_Pick = 23;
    public const int Cannon_Init_Reload = 24;
    public const int Cannon_ReloadFull = 25;
    public const int Dwarf_Hole_1_Init = 26;
    public const int Dwarf_Hole_1 = 27;
    public const int Dwarf_Hole_2_Init = 28;
    public const int Dwarf_Hole_2 = 29;
    public const int Dwarf_Hole_3_Init = 30;
    public const int Dwarf_Hole_3 = 31;
    public const int Dwarf_Hole_4_Init = 32;
    public const int Dwarf_Hole_4 = 33;
    public const int Posag_1_Use = 34;
    public const int Posag_2_Use = 35;
    public const int Posag_3_Use = 36;
    public const int Posag_4_Use = 37;
    public const int Posag_5_Use = 38;
    public const int Posag_6_Use = 39;
    public const int Posag_7_Use = 40;
    public const int RotateForce_R = 41;
    public const int RotateForce_L = 42;
    public const int Layer_One_Init = 43;
    public const int Layer_One_Enter = 44;
    public const int Layer_Two_Enter = 45;
    public const int Layer_Two_Enter_Fail = 46;
    public const int exit_now = 47;
    /// <summary>
    /// There are two INIT/TAKE pairs each for AIR, WATER and FLORA, from 48 to 59; WATER comes
    /// before FLORA here, so WATER_INIT_1 is 52 and FLORA_INIT_1 is 56.
    /// </summary>
    public const int AIR_INIT_1 = 48;
    public const int AIR_TAKE_1 = 49;
    public const int AIR_INIT_2 = 50;
    public const int AIR_TAKE_2 = 51;
    public const int WATER_INIT_1 = 52;
    public const int WATER_TAKE_1 = 53;
    public const int WATER_INIT_2 = 54;
    public const int WATER_TAKE_2 = 55;
    public const int FLORA_INIT_1 = 56;
    public const int FLORA_TAKE_1 = 57;
    public const int FLORA_INIT_2 = 58;
    public const int FLORA_TAKE_2 = 59;
}
