/// <summary>
/// Names the Poczatek scene's cutscene ids as integer constants. The 57 constants take each value
/// from 0 to 56 exactly once, declared out of numeric order, so 57 is the next free id and any
/// addition must be checked against the whole list.
/// </summary>
public static class PoczatekCutscenes
{

	public const int Kartka_Init = 0;
	public const int Kartka_Klik = 1;
	public const int SceneExit = 39;
	public const int Wait_3 = 3;
	public const int Wait_1_5 = 2;
	public const int FairyKlatka_Klik_TelekinezaNie = 53;
	public const int Fairy_OnUse = 54;
	public const int FairyTalk_Kulka = 4;
	public const int AIR_INIT_4 = 5;
	public const int AIR_TAKE_4 = 6;
	public const int AIR_INIT_5 = 7;
	public const int AIR_TAKE_5 = 8;
	public const int FLORA_INIT_1 = 9;
	public const int FLORA_TAKE_1 = 10;
	public const int FLORA_INIT_4 = 11;
	public const int FLORA_TAKE_4 = 12;
	public const int WATER_INIT_4 = 13;
	public const int WATER_TAKE_4 = 14;
	public const int WATER_INIT_5 = 15;
	public const int WATER_TAKE_5 = 16;
	public const int Spinacz_Klik = 17;
	/// <summary>
	/// The sixteen Spinacz_Anim_X_Y ids fill 18 to 33, grouped by X: 0_ takes 18–21, 1_ 22–24, 2_
	/// 25–27, 3_ 28–30, 4_ 31–33, each group ascending by Y; no name ends in _0.
	/// </summary>
	public const int Spinacz_Anim_3_1 = 28;
	public const int Spinacz_Anim_3_2 = 29;
	public const int Spinacz_Anim_2_3 = 26;
	public const int Spinacz_Anim_2_4 = 27;
	public const int Spinacz_Anim_4_2 = 32;
	public const int Spinacz_Anim_4_3 = 33;
	public const int Spinacz_Anim_3_4 = 30;
	public const int Spinacz_Anim_4_1 = 31;
	public const int Spinacz_Anim_0_3 = 20;
	public const int Spinacz_Anim_0_4 = 21;
	public const int Spinacz_Anim_0_1 = 18;
	public const int Spinacz_Anim_0_2 = 19;
	public const int Spinacz_Anim_1_4 = 24;
	public const int Spinacz_Anim_2_1 = 25;
	public const int Spinacz_Anim_1_2 = 22;
	public const int Spinacz_Anim_1_3 = 23;
	public const int Pstryczek_Switch = 34;
	public const int Pstryczek_Return = 35;
	public const int Violett_Fairy = 36;
	public const int PoczatekIntro = 37;
	public const int PajeczycaZoom = 38;
	/// <summary>
	/// Guzik has four Init ids (40–43) but only three Klik ids (44–46); Oszczynka has three of each
	/// at 47–52.
	/// </summary>
	public const int Guzik_Init_0 = 40;
	public const int Guzik_Init_1 = 41;
	public const int Guzik_Init_2 = 42;
	public const int Guzik_Init_3 = 43;
	public const int Guzik_Klik_0 = 44;
	public const int Guzik_Klik_1 = 45;
	public const int Guzik_Klik_2 = 46;
	public const int Oszczynka_Init_0 = 47;
	public const int Oszczynka_Init_1 = 48;
	public const int Oszczynka_Init_2 = 49;
	public const int Oszczynka_Klik_0 = 50;
	public const int Oszczynka_Klik_1 = 51;
	public const int Oszczynka_Klik_2 = 52;
	public const int Global_ViolettHmm = 55;
	public const int Global_ViolettNoNo = 56;

}
