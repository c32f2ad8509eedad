/// <summary>
/// Maps each named entry to a distinct int constant and uses every value from 0 to 110 exactly
/// once. Most entries are numbered in declaration order. The fly entries are the exception:
/// Fly3_onenter takes 52, which places it with the other onenter values rather than with its own
/// group. Many names appear in pairs whose second member is one higher. Names shared with the other
/// Cutscenes classes carry values that only hold within this one, and as C# consts they are
/// compiled into callers, which must be rebuilt when a value changes.
/// </summary>
public static class WyspaCutscenes
{
    public const int violett_enter = 0;
    public const int Violett_enter_LOAD = 1;
    public const int bell = 2;
    public const int wejdz_na_statek = 3;
    public const int lec_do_lewej_skalki = 4;
    public const int lewa_skalka_init = 5;
    public const int lewa_skalka_init2 = 6;
    public const int lec_do_prawej_skalki = 7;
    public const int idz_do_lodki = 8;
    public const int OltarzSound_Click = 9;
    public const int Oltarz_Click = 10;
    public const int Oltarz_INIT = 11;
    public const int diva_on_enter = 12;
    public const int talk_nuty = 13;
    public const int Kartka_Use = 14;
    public const int Kartka_Use_Stojak = 15;
    public const int stojak_zmiana_nut = 16;
    /// <summary>
    /// Each entry letter, from F down to A, has a plain entry and a _LOAD entry one above it, from
    /// entryF at 17 to entryA_LOAD at 28.
    /// </summary>
    public const int entryF = 17;
    public const int entryF_LOAD = 18;
    public const int entryE = 19;
    public const int entryE_LOAD = 20;
    public const int entryD = 21;
    public const int entryD_LOAD = 22;
    public const int entryC = 23;
    public const int entryC_LOAD = 24;
    public const int entryB = 25;
    public const int entryB_LOAD = 26;
    public const int entryA = 27;
    public const int entryA_LOAD = 28;
    /// <summary>
    /// Each Wajcha group has two Load entries followed by w_gore and w_dol entries: 29 to 32 for
    /// WajchaWieza and 33 to 36 for WajchaSkaly.
    /// </summary>
    public const int WajchaWieza_Load = 29;
    public const int WajchaWieza_Load2 = 30;
    public const int przelacz_wajche_w_gore = 31;
    public const int przelacz_wajche_w_dol = 32;
    public const int WajchaSkaly_Load = 33;
    public const int WajchaSkaly_Load2 = 34;
    public const int przelacz_wajche2_w_gore = 35;
    public const int przelacz_wajche2_w_dol = 36;
    /// <summary>
    /// In the nutki pairs the wez entry comes first and its INIT is one higher; for example,
    /// wez_nutki1 is 37 and Nutki1_INIT is 38.
    /// </summary>
    public const int wez_nutki1 = 37;
    public const int Nutki1_INIT = 38;
    public const int wez_nutki2 = 39;
    public const int Nutki2_INIT = 40;
    public const int wez_nutki3 = 41;
    public const int Nutki3_INIT = 42;
    public const int wez_nutki4 = 43;
    public const int Nutki4_INIT = 44;
    public const int muchy_razem = 45;
    public const int telekinesis_started = 46;
    public const int telekinesis_finished = 47;
    public const int fly1_telekinese_finished = 48;
    public const int fly1_telekinese = 49;
    public const int Fly1_onenter = 50;
    public const int Fly2_onenter = 51;
    /// <summary>
    /// fly2 and fly3 each have a _telekinese_finished entry followed by _telekinese one higher: 53
    /// and 54, and 55 and 56.
    /// </summary>
    public const int fly2_telekinese_finished = 53;
    public const int fly2_telekinese = 54;
    public const int Fly3_onenter = 52;
    public const int fly3_telekinese_finished = 55;
    public const int fly3_telekinese = 56;
    public const int uzyj_muche = 57;
    public const int zjedz_winda = 58;
    public const int podnies_kartki = 59;
    public const int WyspaKartka_INIT = 60;
    public const int klik_labedzie = 61;
    public const int Labedzie_INIT = 62;
    public const int klik_winda_podloga = 63;
    public const int Winda_enter = 64;
    public const int woda_gora_click = 65;
    public const int woda_dol_click = 66;
    public const int AttachViolettToRightIslet = 67;
    public const int AttachViolettToLeftIslet = 68;
    public const int woda_labedzie_click_przed = 69;
    public const int woda_labedzie_click = 70;
    /// <summary>
    /// AIR has four INIT/TAKE pairs (71 to 78), FLORA has three (79 to 84) and WATER has four (85
    /// to 92), and each TAKE is one above its INIT.
    /// </summary>
    public const int AIR_INIT_1 = 71;
    public const int AIR_TAKE_1 = 72;
    public const int AIR_INIT_2 = 73;
    public const int AIR_TAKE_2 = 74;
    public const int AIR_INIT_3 = 75;
    public const int AIR_TAKE_3 = 76;
    public const int AIR_INIT_4 = 77;
    public const int AIR_TAKE_4 = 78;
    public const int FLORA_INIT_1 = 79;
    public const int FLORA_TAKE_1 = 80;
    public const int FLORA_INIT_2 = 81;
    public const int FLORA_TAKE_2 = 82;
    public const int FLORA_INIT_3 = 83;
    public const int FLORA_TAKE_3 = 84;
    public const int WATER_INIT_1 = 85;
    public const int WATER_TAKE_1 = 86;
    public const int WATER_INIT_2 = 87;
    public const int WATER_TAKE_2 = 88;
    public const int WATER_INIT_3 = 89;
    public const int WATER_TAKE_3 = 90;
    public const int WATER_INIT_4 = 91;
    public const int WATER_TAKE_4 = 92;
    /// <summary>
    /// Each WyspaSkrytka Click is followed by its Enter one higher, from 93 to 98.
    /// </summary>
    public const int WyspaSkrytka1Click = 93;
    public const int WyspaSkrytka1Enter = 94;
    public const int WyspaSkrytka2Click = 95;
    public const int WyspaSkrytka2Enter = 96;
    public const int WyspaSkrytka3Click = 97;
    public const int WyspaSkrytka3Enter = 98;
    public const int AllowElevator = 99;
    public const int WajchaWiezaUp = 100;
    public const int WajchaWiezaDown = 101;
    public const int WajchaSkalyUp = 102;
    public const int WajchaSkalyDown = 103;
    public const int TeleportPrawaSkalka = 104;
    public const int TeleportWiezaWinda = 105;
    public const int AktywujAirPower = 106;
    public const int Lodka_onenter = 107;
    public const int Wyspa_Init = 108;
    /// <summary>
    /// Global_ViolettHmm and Global_ViolettNoNo take the two highest values, 109 and 110.
    /// </summary>
    public const int Global_ViolettHmm = 109;
    public const int Global_ViolettNoNo = 110;
}
