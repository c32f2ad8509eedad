/// <summary>
/// Names the Rury scene's cutscene ids as integer constants. The 106 constants take each value from
/// 0 to 105 exactly once, declared out of numeric order, so 106 is the next free id and any new
/// value must be checked against the whole list. Several blocks follow simple formulas, noted
/// below, that make a wrong value easy to spot.
/// </summary>
public static class RuryCutscenes
{

	public const int Violett_Enter_Scene = 0;
	public const int Violett_Load_Scene = 4;
	public const int Violett_Enter_Default = 1;
	/// <summary>
	/// ViolletEnter_Lina and ViolletLeave_Lina take 31 and 32, between the Pozycja block and the
	/// ViolettPuszcza ids.
	/// </summary>
	public const int ViolletEnter_Lina = 31;
	public const int ViolletLeave_Lina = 32;
	public const int Violett_To_Camera = 5;
	public const int Exit_Kuchnia = 2;
	public const int Exit_Final = 3;
	/// <summary>
	/// Layers_Off is 6 and LayerN_On is 6 + N for N from 1 to 12, e.g. Layer9_On is 15.
	/// </summary>
	public const int Layer9_On = 15;
	public const int Layer8_On = 14;
	public const int Layer7_On = 13;
	public const int Layer12_On = 18;
	public const int Layer11_On = 17;
	public const int Layer10_On = 16;
	public const int Layer6_On = 12;
	public const int Layer2_On = 8;
	public const int Layer1_On = 7;
	public const int Layers_Off = 6;
	public const int Layer5_On = 11;
	public const int Layer4_On = 10;
	public const int Layer3_On = 9;
	/// <summary>
	/// Pozycja_N is 19 + N for N from 0 to 11, e.g. Pozycja_8 is 27.
	/// </summary>
	public const int Pozycja_8 = 27;
	public const int Pozycja_7 = 26;
	public const int Pozycja_6 = 25;
	public const int Pozycja_11 = 30;
	public const int Pozycja_10 = 29;
	public const int Pozycja_9 = 28;
	public const int Pozycja_2 = 21;
	public const int Pozycja_1 = 20;
	public const int Pozycja_0 = 19;
	public const int Pozycja_5 = 24;
	public const int Pozycja_4 = 23;
	public const int Pozycja_3 = 22;
	/// <summary>
	/// Each Violett_A_B id is followed by its reverse Violett_B_A at the next value, e.g.
	/// Violett_2_12 is 53 and Violett_12_2 is 54.
	/// </summary>
	public const int Violett_0_1 = 41;
	public const int Violett_1_0 = 42;
	public const int Violett_1_2 = 43;
	public const int Violett_2_1 = 44;
	public const int Violett_2_3 = 45;
	public const int Violett_3_2 = 46;
	public const int Violett_4_5 = 47;
	public const int Violett_5_4 = 48;
	public const int Violett_7_8 = 49;
	public const int Violett_8_7 = 50;
	public const int Violett_8_9 = 51;
	public const int Violett_9_8 = 52;
	public const int Violett_2_12 = 53;
	public const int Violett_12_2 = 54;
	public const int ViolettPuszcza_Prawo = 33;
	public const int ViolettPuszcza_Lewo = 34;
	/// <summary>
	/// LinaHakInit is declared among the Violett ids but takes 66, between LinaRuryInit 65 and
	/// LinaOnClick 67.
	/// </summary>
	public const int LinaHakInit = 66;
	public const int ViolettLapie_Lewo = 38;
	public const int ViolettExit_Prawo = 39;
	public const int ViolettExit_Lewo = 40;
	public const int ViolettMove_Prawo = 35;
	public const int ViolettMove_Lewo = 36;
	public const int ViolettLapie_Prawo = 37;
	/// <summary>
	/// Drabina has numbers 3, 4, 6, 8 and 11; each _down id is even and its _up id is one higher,
	/// e.g. Drabina_6_down 59 and Drabina_6_up 60.
	/// </summary>
	public const int Drabina_4_down = 55;
	public const int Drabina_3_down = 57;
	public const int Drabina_8_down = 63;
	public const int Drabina_6_down = 59;
	public const int Drabina_11_down = 61;
	public const int Drabina_6_up = 60;
	public const int Drabina_4_up = 56;
	public const int Drabina_3_up = 58;
	public const int Drabina_11_up = 62;
	public const int Drabina_8_up = 64;
	public const int LinaRuryInit = 65;
	public const int LinaOnClick = 67;
	public const int SrubaHakOnClick = 69;
	public const int SrubaHakOnUse = 68;
	/// <summary>
	/// AIR has numbers 1 to 5, FLORA 1 to 4 and WATER 1 to 5; across 70 to 97 each INIT is even and
	/// its TAKE is one higher.
	/// </summary>
	public const int AIR_INIT_1 = 70;
	public const int AIR_TAKE_1 = 71;
	public const int AIR_INIT_2 = 72;
	public const int AIR_TAKE_2 = 73;
	public const int AIR_INIT_3 = 74;
	public const int AIR_TAKE_3 = 75;
	public const int AIR_INIT_4 = 76;
	public const int AIR_TAKE_4 = 77;
	public const int AIR_INIT_5 = 78;
	public const int AIR_TAKE_5 = 79;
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
	public const int WATER_INIT_4 = 94;
	public const int WATER_TAKE_4 = 95;
	public const int WATER_INIT_5 = 96;
	public const int WATER_TAKE_5 = 97;
	/// <summary>
	/// NoNo is 99 and Hmm 98 here; these names take other values in other scene classes.
	/// </summary>
	public const int Global_ViolettNoNo = 99;
	public const int Global_ViolettHmm = 98;
	public const int RuryOdlamek_Init = 100;
	public const int RuryOdlamek_Click = 101;
	public const int RuryTasak_Init = 102;
	public const int RuryTasak_Click = 103;
	public const int RuryPrzycisk_Init = 104;
	public const int RuryPrzycisk_Click = 105;

}
