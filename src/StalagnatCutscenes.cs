/// <summary>
/// Maps each name to a distinct int constant and uses every value from 0 to 95 exactly once. Many
/// values are scattered relative to the declaration order, so an entry is identified only by its
/// number. The class shares names such as AIR_INIT_1 and Global_ViolettNoNo with the other
/// Cutscenes classes, but not their values. Because these are C# consts, callers hold copies of the
/// values and must be rebuilt after any renumbering.
/// </summary>
public static class StalagnatCutscenes
{
    /// <summary>
    /// Several Init entries take values from 52 to 59 while their Click partners sit low; for
    /// example, StalagnatGuzik_Init is 52 and StalagnatGuzik_Click is 0.
    /// </summary>
    public const int StalagnatGuzik_Init = 52;
    public const int StalagnatGuzik_Click = 0;
    public const int StalagnatReset_Click = 12;
    public const int StalagnatBestInit = 53;
    public const int StalagnatBestKlik = 1;
    public const int StalagnatBestTake = 4;
    /// <summary>
    /// StalagnatNieMozeLeciecDojscie is 3 and StalagnatNieMozeLeciec is 2, the reverse of their
    /// declaration order.
    /// </summary>
    public const int StalagnatNieMozeLeciecDojscie = 3;
    public const int StalagnatNieMozeLeciec = 2;
    public const int ViolettLotPrawo = 5;
    public const int ViolettLotLewo = 6;
    public const int Violett_Ladowanie = 7;
    public const int Aktywuj_Oltarz = 25;
    public const int Oltarz_Klik = 8;
    public const int Oltarz_Take = 9;
    public const int StalagnatKartka_1_Init = 58;
    public const int StalagnatKartka_1_Click = 10;
    public const int StalagnatKartka_2_Init = 59;
    public const int StalagnatKartka_2_Click = 11;
    public const int UkladankaExitClick = 13;
    /// <summary>
    /// The Violett entries here span 14 to 24 out of order; for example, Violett_Ukladanka_NoNo is
    /// 23, while Violett_StartRotate, declared after it, is 20.
    /// </summary>
    public const int Violett_Enter_Slimak = 14;
    public const int Violett_Enter_Termity = 15;
    public const int Violett_Enter_Default = 16;
    public const int Violett_Enter_Loading = 17;
    public const int Violett_Ukladanka_NoNo = 23;
    public const int Violett_Ukladanka_Finish = 24;
    public const int Violett_StopPlay = 22;
    public const int Violett_StartRotate = 20;
    public const int Violett_LookAtUkladanka = 21;
    public const int Violett_Exit_Termity = 18;
    public const int Violett_Exit_Slamaki = 19;
    public const int ViolettHasAirPower = 27;
    public const int Violett_DodajMenazke = 26;
    public const int Wrota_Init = 28;
    public const int StalagnatWrotaInit = 54;
    public const int StalagnatWrota_Click = 67;
    public const int Zaluzje_Init = 29;
    public const int StalagnatZaluzjeInit = 55;
    /// <summary>
    /// The Szczebel Init entries are 30 to 34 and the Take entries are 35 to 39, so each Take is
    /// its Init plus five, e.g. Szczebel_2 at 32 and 37.
    /// </summary>
    public const int Szczebel_0_Init = 30;
    public const int Szczebel_0_Take = 35;
    public const int Szczebel_1_Init = 31;
    public const int Szczebel_1_Take = 36;
    public const int Szczebel_2_Init = 32;
    public const int Szczebel_2_Take = 37;
    public const int Szczebel_3_Init = 33;
    public const int Szczebel_3_Take = 38;
    public const int Szczebel_4_Init = 34;
    public const int Szczebel_4_Take = 39;
    public const int StalagnatWajchaInit = 40;
    public const int StalagnatWajchaKlik = 41;
    public const int Stroj_1_Init = 42;
    public const int Stroj_2_Init = 43;
    public const int Stroj_1_Klik = 44;
    public const int Stroj_2_Klik = 45;
    public const int Ubior_1_Klik = 46;
    public const int Ubior_2_Klik = 47;
    public const int Ubior_3_Klik = 48;
    public const int Zolw_Init = 49;
    public const int Zolw_Klik = 50;
    public const int Zolw_OnUse = 51;
    public const int StalagnatPodklad_Init = 56;
    public const int StalagnatPodklad_Click = 57;
    public const int StalagnatDrabina_Use = 60;
    public const int StalagnatDrabina_Click = 61;
    public const int Drabina_0_SetOnTop = 62;
    public const int Drabina_0_SetOnBottom = 63;
    public const int StalagnatDrabina_1_Click = 64;
    public const int Drabina_1_SetOnTop = 65;
    public const int Drabina_1_SetOnBottom = 66;
    public const int StalagnatZawleczkaInit = 68;
    public const int StalagnatZawleczkaKlik = 69;
    public const int SzufladaInit = 70;
    public const int StalagnatSzufladaKlik = 71;
    public const int StalagnatGargulecInit = 72;
    public const int StalagnatGargulecKlik = 73;
    /// <summary>
    /// AIR, FLORA and WATER run from 74 to 93 as INIT/TAKE pairs, each TAKE one above its INIT;
    /// this class has three AIR, four FLORA and three WATER pairs.
    /// </summary>
    public const int AIR_INIT_1 = 74;
    public const int AIR_TAKE_1 = 75;
    public const int AIR_INIT_2 = 76;
    public const int AIR_TAKE_2 = 77;
    public const int AIR_INIT_3 = 78;
    public const int AIR_TAKE_3 = 79;
    public const int FLORA_INIT_1 = 80;
    public const int FLORA_TAKE_1 = 81;
    public const int FLORA_INIT_2 = 82;
    public const int FLORA_TAKE_2 = 83;
    public const int FLORA_INIT_3 = 84;
    public const int FLORA_TAKE_3 = 85;
    public const int FLORA_INIT_4 = 86;
    public const int FLORA_TAKE_4 = 87;
    public const int WATER_INIT_1 = 88;
    public const int WATER_TAKE_1 = 89;
    public const int WATER_INIT_2 = 90;
    public const int WATER_TAKE_2 = 91;
    public const int WATER_INIT_3 = 92;
    public const int WATER_TAKE_3 = 93;
    /// <summary>
    /// Global_ViolettHmm and Global_ViolettNoNo hold 94 and 95, the top of this class's range.
    /// </summary>
    public const int Global_ViolettHmm = 94;
    public const int Global_ViolettNoNo = 95;
}
