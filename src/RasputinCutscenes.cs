/// <summary>
/// Names the Rasputin scene's cutscene ids as integer constants. The 132 constants take each value
/// from 0 to 131 exactly once, declared out of numeric order, so 132 is the next free id and any
/// new one must be checked against the whole list. Several groups follow arithmetic patterns, noted
/// below, that make a duplicated or skipped value easy to spot. The values are compiled into every
/// caller, so renumbering one requires rebuilding all code that uses it.
/// </summary>
public static class RasputinCutscenes
{

	/// <summary>
	/// Init ids here are not next to their Click ids: BramaInit is 12 while BramaClick is 0, and
	/// RasputinMedal_Init is 13 with its clicks at 1 and 2.
	/// </summary>
	public const int BramaInit = 12;
	public const int BramaClick = 0;
	public const int RasputinMedal_Init = 13;
	public const int RasputinMedal_Click = 1;
	public const int RasputinMedal_Click_NaDole = 2;
	public const int Wajcha_Init = 11;
	public const int Wajcha_Click_1 = 3;
	public const int Wajcha_Click_2 = 4;
	public const int RasputinKartkaInit = 14;
	public const int RasputinKartkaClick = 5;
	public const int KaraluchyKartkaInit = 15;
	public const int KaraluchyKartkaClick = 6;
	public const int KluczZwyklyInit = 16;
	public const int KluczZwyklyPick = 7;
	/// <summary>
	/// For N from 1 to 3, Kladka_N_Init is 16 + N and Kladka_N_Click is 7 + N, e.g. Kladka_2 has 18
	/// and 9.
	/// </summary>
	public const int Kladka_1_Init = 17;
	public const int Kladka_1_Click = 8;
	public const int Kladka_2_Init = 18;
	public const int Kladka_2_Click = 9;
	public const int Kladka_3_Init = 19;
	public const int Kladka_3_Click = 10;
	/// <summary>
	/// Balony ids pair up from 20: each Init is even and its Click is one higher, up to 25.
	/// </summary>
	public const int Balony_1Init = 20;
	public const int Balony_1Click = 21;
	public const int Balony_2Init = 22;
	public const int Balony_2Click = 23;
	public const int Balony_3Init = 24;
	public const int Balony_3Click = 25;
	/// <summary>
	/// For each Klodka colour the Click id is one below Init and Use one above, e.g. Zielona has
	/// 26, 27, 28.
	/// </summary>
	public const int KlodkaZielonaInit = 27;
	public const int KlodkaZielona_Click = 26;
	public const int KlodkaZielonaUse = 28;
	public const int KlodkaRozowaInit = 30;
	public const int KlodkaRozowa_Click = 29;
	public const int KlodkaRozowaUse = 31;
	public const int KlodkaNiebieskaInit = 33;
	public const int KlodkaNiebieska_Click = 32;
	public const int KlodkaNiebieskaUse = 34;
	public const int KluczZielonyInit = 35;
	public const int KluczZielonyPick = 36;
	public const int KluczNiebieskiInit = 37;
	public const int KluczNiebieskiPick = 38;
	/// <summary>
	/// KluczRozowy has two Init ids, 39 and 40, before its Pick at 41; the other keys have one Init
	/// followed by Pick.
	/// </summary>
	public const int KluczRozowyInit = 39;
	public const int KluczRozowyInit_2 = 40;
	public const int KluczRozowyPick = 41;
	/// <summary>
	/// Violett_Enter_Scene is 42, the two exits take 43 and 44, and the area enters take 45 and 46.
	/// </summary>
	public const int Violett_Enter_Scene = 42;
	public const int Area_1_Enter = 45;
	public const int Area_Mostek_Enter = 46;
	public const int ExitToZegar = 43;
	public const int ExitToOgrod = 44;
	/// <summary>
	/// For N from 1 to 13, SetLayer_N_True is 69 + N and SetLayer_N_False is 82 + N, e.g.
	/// SetLayer_4_False is 86.
	/// </summary>
	public const int SetLayer_4_False = 86;
	public const int SetLayer_5_False = 87;
	public const int SetLayer_6_False = 88;
	public const int SetLayer_1_False = 83;
	public const int SetLayer_2_False = 84;
	public const int SetLayer_3_False = 85;
	public const int SetLayer_7_False = 89;
	public const int SetLayer_11_False = 93;
	public const int SetLayer_12_False = 94;
	public const int SetLayer_13_False = 95;
	public const int SetLayer_8_False = 90;
	public const int SetLayer_9_False = 91;
	public const int SetLayer_10_False = 92;
	public const int SetLayer_13_True = 82;
	public const int SetLayer_4_True = 73;
	public const int SetLayer_5_True = 74;
	public const int SetLayer_6_True = 75;
	public const int SetLayer_1_True = 70;
	public const int SetLayer_2_True = 71;
	public const int SetLayer_3_True = 72;
	public const int SetLayer_10_True = 79;
	public const int SetLayer_11_True = 80;
	public const int SetLayer_12_True = 81;
	public const int SetLayer_7_True = 76;
	public const int SetLayer_8_True = 77;
	public const int SetLayer_9_True = 78;
	public const int Violett_MaHerbate = 47;
	public const int StraznikClick = 48;
	public const int StraznikOnUse = 49;
	public const int Rasputin_Init = 50;
	public const int Rasputin_Click = 51;
	public const int Rasputin_OnUse = 52;
	/// <summary>
	/// Portal ids run 53 to 69: X, Y, Z, H, L, U and O each have _1 and _2 on consecutive values,
	/// while R, Q and G have only _1.
	/// </summary>
	public const int Portal_X_1_Click = 53;
	public const int Portal_X_2_Click = 54;
	public const int Portal_Y_1_Click = 55;
	public const int Portal_Y_2_Click = 56;
	public const int Portal_Z_1_Click = 57;
	public const int Portal_Z_2_Click = 58;
	public const int Portal_H_1_Click = 59;
	public const int Portal_H_2_Click = 60;
	public const int Portal_L_1_Click = 61;
	public const int Portal_L_2_Click = 62;
	public const int Portal_U_1_Click = 63;
	public const int Portal_U_2_Click = 64;
	public const int Portal_O_1_Click = 65;
	public const int Portal_O_2_Click = 66;
	public const int Portal_R_1_Click = 67;
	public const int Portal_Q_1_Click = 68;
	public const int Portal_G_1_Click = 69;
	/// <summary>
	/// AIR has numbers 1 to 4, FLORA 1, 2, 4 and 5, WATER 1 to 5; across 96 to 121 each INIT is
	/// even and its TAKE is one higher.
	/// </summary>
	public const int AIR_INIT_1 = 96;
	public const int AIR_TAKE_1 = 97;
	public const int AIR_INIT_2 = 98;
	public const int AIR_TAKE_2 = 99;
	public const int AIR_INIT_3 = 100;
	public const int AIR_TAKE_3 = 101;
	public const int AIR_INIT_4 = 102;
	public const int AIR_TAKE_4 = 103;
	public const int FLORA_INIT_1 = 104;
	public const int FLORA_TAKE_1 = 105;
	public const int FLORA_INIT_2 = 106;
	public const int FLORA_TAKE_2 = 107;
	public const int FLORA_INIT_4 = 108;
	public const int FLORA_TAKE_4 = 109;
	public const int FLORA_INIT_5 = 110;
	public const int FLORA_TAKE_5 = 111;
	public const int WATER_INIT_1 = 112;
	public const int WATER_TAKE_1 = 113;
	public const int WATER_INIT_2 = 114;
	public const int WATER_TAKE_2 = 115;
	public const int WATER_INIT_3 = 116;
	public const int WATER_TAKE_3 = 117;
	public const int WATER_INIT_4 = 118;
	public const int WATER_TAKE_4 = 119;
	public const int WATER_INIT_5 = 120;
	public const int WATER_TAKE_5 = 121;
	/// <summary>
	/// Each Rasputin object pair from 122 to 129 has an even Init followed by its click id; the
	/// click for RasputinGuzik_Init is named plain RasputinGuzik.
	/// </summary>
	public const int RasputinDeska_Init = 122;
	public const int RasputinDeska_Klik = 123;
	public const int RasputinGuzik_Init = 124;
	public const int RasputinGuzik = 125;
	public const int RasputinOkno_Init = 126;
	public const int RasputinOkno_Klik = 127;
	public const int RasputinSchowek_Init = 128;
	public const int RasputinSchowek_Klik = 129;
	/// <summary>
	/// Hmm is 130 and NoNo 131 here; the same names take other values in other scene classes.
	/// </summary>
	public const int Global_ViolettHmm = 130;
	public const int Global_ViolettNoNo = 131;

}
