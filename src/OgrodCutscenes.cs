/// <summary>
/// Names the Ogrod scene's cutscene ids as integer constants. The 63 constants take each value from
/// 0 to 62 exactly once, declared out of numeric order, so 63 is the next free id and any new one
/// must be checked against the whole list. Renumbering requires rebuilding callers, since constants
/// are compiled into them.
/// </summary>
public static class OgrodCutscenes
{

	public const int WCHODZI_Z_TREEHOUSE_INIT = 0;
	public const int WCHODZI_Z_VOLCANO_INIT = 1;
	public const int WCHODZI_Z_ISLAND_INIT = 2;
	public const int Violett_do_statku_i_odplywa = 9;
	/// <summary>
	/// The Wysepka_srodek_ogrod_ON_CLIK suffixes do not follow value order: CLIK_2 is 4 while
	/// CLIK_0 and CLIK_1 are 5 and 6.
	/// </summary>
	public const int Wysepka_srodek_ogrod_ON_ENTER = 3;
	public const int Wysepka_srodek_ogrod_ON_CLIK_0 = 5;
	public const int Wysepka_srodek_ogrod_ON_CLIK_1 = 6;
	public const int Wysepka_srodek_ogrod_ON_CLIK_2 = 4;
	/// <summary>
	/// NoNo is 58 and Hmm is 57 here, unlike LazienkaCutscenes, so these ids are per scene.
	/// </summary>
	public const int Global_ViolettNoNo = 58;
	public const int Global_ViolettHmm = 57;
	public const int Perly_Repair_Vanished = 7;
	public const int KonikPolny_ogrod_TAKE = 10;
	public const int KonikPolny_ogrod_TALK = 11;
	public const int KonikPolny_ogrod_USE = 8;
	public const int Krasnals_INIT = 12;
	public const int Krasnal_Open = 13;
	public const int Mostek_INIT = 14;
	public const int Mostek_Opened = 15;
	public const int Mostek_PassLeft = 16;
	public const int Mostek_PassRight = 17;
	public const int Perla_INIT = 18;
	public const int Perla_Click = 19;
	public const int Perla_TAKE = 20;
	public const int Schowek_1_Init = 21;
	public const int Schowek_1_Click = 22;
	/// <summary>
	/// AIR, FLORA and WATER each run 1 to 4, with INIT on an odd value and TAKE one higher
	/// (AIR_INIT_1 23, AIR_TAKE_1 24).
	/// </summary>
	public const int AIR_INIT_1 = 23;
	public const int AIR_TAKE_1 = 24;
	public const int AIR_INIT_2 = 25;
	public const int AIR_TAKE_2 = 26;
	public const int AIR_INIT_3 = 27;
	public const int AIR_TAKE_3 = 28;
	public const int AIR_INIT_4 = 29;
	public const int AIR_TAKE_4 = 30;
	public const int FLORA_INIT_1 = 31;
	public const int FLORA_TAKE_1 = 32;
	public const int FLORA_INIT_2 = 33;
	public const int FLORA_TAKE_2 = 34;
	public const int FLORA_INIT_3 = 35;
	public const int FLORA_TAKE_3 = 36;
	public const int FLORA_INIT_4 = 37;
	public const int FLORA_TAKE_4 = 38;
	public const int WATER_INIT_1 = 39;
	public const int WATER_TAKE_1 = 40;
	public const int WATER_INIT_2 = 41;
	public const int WATER_TAKE_2 = 42;
	public const int WATER_INIT_3 = 43;
	public const int WATER_TAKE_3 = 44;
	public const int WATER_INIT_4 = 45;
	public const int WATER_TAKE_4 = 46;
	/// <summary>
	/// TAKE is 48 and TALK 49 although TALK is declared first.
	/// </summary>
	public const int ZabaMonster_ogrod_INIT = 47;
	public const int ZabaMonster_ogrod_TALK = 49;
	public const int ZabaMonster_ogrod_TAKE = 48;
	public const int Wyjscie_ogrod_do_krasnali_TAKE = 50;
	public const int Wyjscie_ogrod_do_rasputin_TAKE = 51;
	public const int Kartka_ogrod_INIT_0 = 52;
	public const int Kartka_ogrod_TAKE_1 = 53;
	public const int Ustaw_HasAirPower_na_Yes = 59;
	public const int Dodaj_do_inv_perla_1 = 60;
	public const int Dodaj_do_inv_robaka = 61;
	public const int Dodaj_do_inv_KluczZwykly = 62;
	public const int Wedka_INIT = 54;
	public const int Wedka_TAKE = 55;
	public const int Wedka_TAKE_Utility = 56;

}
