/// <summary>
/// Gives each named entry a distinct int constant and uses every value from 0 to 88 exactly once.
/// The declaration order does not follow the value order, so an entry is identified by its number
/// and not by its position. C# const values are copied into the code that references them at
/// compile time, so a renumbered entry only changes in callers after they are rebuilt. A new entry
/// needs an unused number, such as 89.
/// </summary>
public static class SlimakiCutscenes
{
    public const int WEJSCIE_Z_BUDOWY_DO_SLIMAKI_INIT = 0;
    public const int WEJSCIE_Z_STALAGNAT_DO_SLIMAKI_INIT = 1;
    public const int Wyjscie_slimaki_do_budowa_TAKE = 2;
    public const int Wyjscie_slimaki_do_stalagnat7_TAKE = 3;
    public const int Zupa_16_INIT = 4;
    public const int Zupa_fasola_16_INIT = 5;
    public const int Zupa_jagoda_16_INIT = 6;
    public const int Zupa_krab_16_INIT = 7;
    public const int Zupa_16_USE_FASOLAa = 8;
    public const int Zupa_16_USE_FASOLA = 9;
    public const int Zupa_16_USE_JAGODAc = 10;
    public const int Zupa_16_USE_JAGODA = 11;
    public const int Zupa_16_USE_KRABb = 12;
    public const int Zupa_16_USE_KRAB = 13;
    public const int Pokaz_menazke = 14;
    /// <summary>
    /// This holds 53 even though it is declared among the teens, and entries 15 to 52 keep their
    /// sequence around it.
    /// </summary>
    public const int Slimor_kucharz_16_TALK = 53;
    public const int Krab_A_16_INIT = 15;
    public const int Krab_A_16_BEZ_WEDKI_CLICK = 16;
    /// <summary>
    /// Zlowiony, Krab_A_16_Z_WEDKA_CLICK and Krab_C_16_Ucieka take 19, 18 and 17, which is the
    /// reverse of their declaration order.
    /// </summary>
    public const int Zlowiony = 19;
    public const int Krab_A_16_Z_WEDKA_CLICK = 18;
    public const int Krab_C_16_Ucieka = 17;
    public const int Menazka_16_INIT = 20;
    public const int Menazka_16_CLICK = 21;
    /// <summary>
    /// The AIR, FLORA and WATER entries run from 22 to 47 as INIT/TAKE pairs, and each TAKE is one
    /// above its INIT; for example, AIR_INIT_3 is 26 and AIR_TAKE_3 is 27.
    /// </summary>
    public const int AIR_INIT_1 = 22;
    public const int AIR_TAKE_1 = 23;
    public const int AIR_INIT_2 = 24;
    public const int AIR_TAKE_2 = 25;
    public const int AIR_INIT_3 = 26;
    public const int AIR_TAKE_3 = 27;
    public const int AIR_INIT_4 = 28;
    public const int AIR_TAKE_4 = 29;
    public const int AIR_INIT_5 = 30;
    public const int AIR_TAKE_5 = 31;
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
    public const int Pranie_lewe_16_Init = 48;
    public const int Pranie_lewe_16_Spawned_CLICK = 49;
    public const int Slimor_wojak_na_zwiad = 50;
    public const int Slimor_wojak_ze_zwiadu = 51;
    public const int Slimor_wojak_koniec_zwiadu = 52;
    public const int Slimor_wedkarz_16_INIT = 54;
    public const int Slimor_wedkarz_16_TALK_0 = 56;
    /// <summary>
    /// This is 55, one below Slimor_wedkarz_16_TALK_0 at 56, even though it is declared after it.
    /// </summary>
    public const int Slimor_wedkarz_16_dajemy_wedke_ONUSE = 55;
    public const int Kartka_16_INIT_0 = 57;
    public const int Kartka_16_TAKE_1 = 58;
    public const int Wedka_na_scenie_16_INIT_1 = 59;
    public const int Wedka_na_scenie_16_INIT_2 = 60;
    public const int Wedka_na_scenie_16_NotEnabled_CLICK = 61;
    public const int Wedka_na_scenie_16_Spawned_CLICK = 62;
    public const int Wedka_slimaka_INIT_0 = 63;
    public const int Wedka_slimaka1_INIT_1 = 64;
    /// <summary>
    /// Podnies_kraba, Podnies_jagody and Podnies_fasole hold 81, 80 and 79, so they descend in
    /// declaration order.
    /// </summary>
    public const int Podnies_kraba = 81;
    public const int Podnies_jagody = 80;
    public const int Podnies_fasole = 79;
    public const int Obszar2_buta_16_INIT_1 = 65;
    public const int Obszar2_buta_16_CLIK = 66;
    /// <summary>
    /// The Schowek and Drzwiczki INIT entries take 67 to 71 and their partners take 72 to 76, so
    /// each partner is its INIT plus five, e.g. 67 and 72.
    /// </summary>
    public const int Schowek_w_grzybie_16_INIT = 67;
    public const int Schowek_w_grzybie_16 = 72;
    public const int Schowek_statek_16_INIT = 68;
    public const int Schowek_statek_16 = 73;
    public const int Schowek_roslina_16_INIT = 69;
    public const int Schowek_roslina_16 = 74;
    public const int Drzwiczki_16_INIT = 70;
    public const int Drzwiczki_16 = 75;
    public const int Drzwiczki_2_16_INIT = 71;
    public const int Drzwiczki_2_16_CLICK = 76;
    /// <summary>
    /// Global_ViolettHmm is 77 here, but it is 94 in StalagnatCutscenes and 0 in TermityCutscenes,
    /// so a value can only be read together with its class.
    /// </summary>
    public const int Global_ViolettHmm = 77;
    public const int Global_ViolettNoNo = 78;
    /// <summary>
    /// Drzwi_INIT through Drzwi_Right_3 run from 82 to 88, the highest values in this class.
    /// </summary>
    public const int Drzwi_INIT = 82;
    public const int Drzwi_Lewe_1 = 83;
    public const int Drzwi_Right_1 = 84;
    public const int Drzwi_Lewe_2 = 85;
    public const int Drzwi_Right_2 = 86;
    public const int Drzwi_Lewe_3 = 87;
    public const int Drzwi_Right_3 = 88;
}
