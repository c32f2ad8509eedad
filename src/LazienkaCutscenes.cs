/// <summary>
/// Maps each cutscene of the Lazienka scene to a named integer id, held as compile-time constants
/// so callers can use a name instead of a raw number. The 72 constants cover every value from 0 to
/// 71 exactly once. They are not declared in numeric order, so the next unused id is 72 and any new
/// id must be checked against the whole list. C# constants are compiled into the code that reads
/// them, so renumbering one requires rebuilding every caller.
/// </summary>
public static class LazienkaCutscenes
{

	public const int violett_enter = 0;
	public const int Power_Slot_1_Init = 1;
	public const int Power_Slot_1_Click = 2;
	public const int Power_Slot_2_Init = 3;
	public const int Power_Slot_2_Click = 4;
	public const int Tratwa_3_INIT = 5;
	public const int Tratwa_4_INIT = 6;
	public const int Tratwa_5_INIT = 7;
	public const int Zapalka_Pull_Run = 16;
	public const int Zapalka_Pull = 15;
	public const int Tratwa_Init = 8;
	public const int Tratwa_Init_2 = 9;
	public const int Szczotka_Init_Lay = 23;
	public const int Szczotka_Init_Taken = 22;
	public const int Szczotka_Ruszanie = 10;
	public const int Szczotka_Pick = 24;
	public const int Hak_Init = 11;
	public const int Hak_Ruszanie = 12;
	public const int Hak_Ruszanie_Swipe = 13;
	public const int Violett_Default = 17;
	public const int Violett_Telekineza = 14;
	/// <summary>
	/// Global_ViolettHmm and Global_ViolettNoNo take 70 and 71 here but 57 and 58 in
	/// OgrodCutscenes, so these ids only make sense together with their scene class.
	/// </summary>
	public const int Global_ViolettHmm = 70;
	public const int Global_ViolettNoNo = 71;
	public const int Klamerka_kot_Init = 34;
	public const int Klamerka_kot_Move = 19;
	public const int Klamerka_kot_Move_Run = 18;
	public const int Klamerka_mysz_Move = 21;
	public const int Klamerka_mysz_Move_Run = 20;
	public const int Kartka_Init = 25;
	public const int Kartka_Pick = 26;
	public const int Kurek_Use_BareHands = 27;
	public const int Szczotka_Use2 = 32;
	public const int Szczotka_Use = 31;
	public const int Umywalka_Init_2 = 30;
	public const int Umywalka_Init_1 = 29;
	public const int Umywalka_Init_0 = 28;
	public const int Flet_Init = 33;
	public const int Flet_Pick = 36;
	public const int Sznur_ptaszek_fight = 35;
	public const int Gwizdek_Init = 37;
	public const int Gwizdek_Pick = 38;
	public const int Flet_Use = 39;
	public const int Przendza_Pick = 41;
	public const int Przendza_Repair_Vanished = 40;
	public const int Tratwa_INIT = 42;
	public const int Swim_Soap = 44;
	public const int Build_Raft = 43;
	public const int SoapCoast_Enter = 47;
	public const int MainCoast_Enter = 46;
	public const int Swim_Back = 45;
	public const int Ladder_Go_down = 48;
	public const int exit1_now = 49;
	public const int mirror_movie = 50;
	public const int AMULET_INIT = 51;
	/// <summary>
	/// Each AIR, WATER and FLORA pair puts INIT on an even value and TAKE on the next one, e.g.
	/// AIR_INIT_2 is 54 and AIR_TAKE_2 is 55.
	/// </summary>
	public const int AIR_INIT_1 = 52;
	public const int AIR_TAKE_1 = 53;
	public const int AIR_INIT_2 = 54;
	public const int AIR_TAKE_2 = 55;
	public const int AIR_INIT_3 = 56;
	public const int AIR_TAKE_3 = 57;
	public const int WATER_INIT_1 = 58;
	public const int WATER_TAKE_1 = 59;
	public const int WATER_INIT_2 = 60;
	public const int WATER_TAKE_2 = 61;
	public const int WATER_INIT_3 = 62;
	public const int WATER_TAKE_3 = 63;
	public const int FLORA_INIT_1 = 64;
	public const int FLORA_TAKE_1 = 65;
	public const int FLORA_INIT_2 = 66;
	public const int FLORA_TAKE_2 = 67;
	public const int FLORA_INIT_3 = 68;
	public const int FLORA_TAKE_3 = 69;

}
