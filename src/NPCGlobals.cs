/// <summary>
/// Groups integer animation clip ids in NPCClip, idle states in NPCIdleState, movement path ids in
/// NPCPath, and callback signatures for attack start and end, finished animations and reached
/// destinations. NPCClip values are unique only within one name prefix: the Violett ids spread over
/// 2 to 152 with gaps between groups, while the Mol, Krab and Slimak ids each restart at 1. An int
/// clip id therefore cannot be traced back to a constant without knowing its prefix group. A single
/// switch that mixes prefixes would fail to compile on duplicate case labels.
/// </summary>
public static class NPCClip
{

	/// <summary>
	/// Default is 1, the same value as Mol_Fly, Krab_idle and Slimak_idle; no NPCClip constant uses
	/// 0.
	/// </summary>
	public const int Default = 1;
	
	public const int Violett_Yupi = 2;
	public const int Violett_ForceCharge = 3;
	public const int Violett_Run = 4;
	
	
	/// <summary>
	/// Violett ids leave unused values between groups (5 to 10, 15, 17 to 19, 37 to 39), so a new
	/// clip can take a gap without renumbering existing ones.
	/// </summary>
	public const int Violett_Biblioteka_DoskokDoDrabiny = 11;
	public const int Violett_Biblioteka_Chowanego = 12;
	public const int Violett_Biblioteka_WchodzenieNaKlocek = 13;
	public const int Violett_Biblioteka_WchodzenieNaKlocekReverse = 14;
	
	public const int Violett_Wieliczka_JumpScary = 16;
	
	public const int Violett_Ciaganie_Za_Sznurki = 20;
	public const int Violett_Lazienka_KurekKranOpen = 21;
	public const int Violett_Lazienka_Granie_Flet = 22;
	public const int Violett_Lazienka_Wioslowanie = 23;
	public const int Violett_Lazienka_OdpedzanieRekina = 24;
	public const int Violett_Lazienka_Szarpanie = 25;
	public const int Violett_Po_Drabine_Do_Gory = 26;
	public const int Violett_Lazienka_Skok = 27;
	public const int Violett_Po_Drabine_Na_Dol = 28;
	public const int Violett_Walk_Loop = 29;
	public const int Violett_Uklon = 30;
	public const int Violett_Termity_WciaganieDrabiny = 31;
	public const int Violett_Rasputin_OtwieraKlodke = 32;
	public const int Violett_Rasputin_ZabierzMedal = 33;
	public const int Violett_Rasputin_WajchaOn = 34;
	public const int Violett_Rasputin_WajchaOff = 35;
	public const int Violett_DrabinaSpada = 36;
	public const int Violett_Czajnik_LyzkaPoke = 40;
	public const int Violett_Czajnik_LyzkaPunch1 = 41;
	public const int Violett_Czajnik_LyzkaPunch2 = 42;
	public const int Violett_Czajnik_LyzkaPunch3 = 43;
	public const int Violett_Czajnik_KorekPull = 44;
	public const int Violett_Czajnik_KorekPush = 45;
	public const int Violett_RollBack = 46;
	public const int Violett_RollBackStand = 47;
	public const int Violett_Czajnik_SchodyWchodzenie_Loop = 48;
	public const int Violett_Czajnik_SchodySchodzenie_Loop = 49;
	
	
	public const int Violett_Pick = 50;
	public const int Violett_PickDown = 51;
	public const int Violett_PickUp = 52;
	public const int Violett_Nope1 = 53;
	public const int Violett_Nope2 = 54;	
	public const int Violett_Speak1 = 55;
	public const int Violett_Speak2 = 56;
	public const int Violett_Speak3 = 57;
	public const int Violett_Speak4 = 58;
	public const int Violett_Hmm = 59;
	
	public const int Violett_ForceMove2 = 60;
	public const int Violett_ForceMove1 = 61;
	public const int Violett_ChwastRosnie = 62;
	public const int Violett_ForceJumpStart = 63;
	public const int Violett_ForceJumpLand = 64;
	public const int Violett_SchodyWchodzenie = 65;
	public const int Violett_SchodySchodzenie = 66;
	public const int Violett_ForceFlip = 67;
	public const int Violett_ForceFlipReverse = 68;
	public const int Violett_ForceSwtich = 69;
	public const int Violett_ForceSwtichReverse = 70;
	
	public const int Violett_ChwytanieLiny_Prawo = 71;
	public const int Violett_ChwytanieLiny_Lewo = 72;
	public const int Violett_DrabinaPoziomo = 73;
	public const int Violett_180 = 74;

	public const int Violett_Zegar_LapanieRobaka = 81;
	public const int Violett_Zegar_WskazanieDeski = 82;

	public const int Violett_Wyspa_SkokZLodki = 83;
	public const int Violett_Wyspa_SkokDoLodki = 84;
	public const int Violett_Wyspa_Lodka_Wioslowanie = 85;
	public const int Violett_Wyspa_Lodka_Idle = 86;
	public const int Violett_Wyspa_Statek_Idle1 = 87;
	public const int Violett_Wyspa_Statek_Idle2 = 88;
	
	public const int Violett_Kuchnia_Szarpanie = 90;
	public const int Violett_Kuchnia_Pukanie = 91;

	public const int Violett_Ogrod_OtwieranieKrasnala = 92;
	public const int Violett_Ogrod_OdkrecanieKrasnala = 93;
	public const int Violett_Ogrod_Wedka = 94;

	/// <summary>
	/// The Violett_Budowa ids 100 to 103 are the same values as Pajak_Walk, Pajak_Zjazd,
	/// Pajak_Death and Pajak_ZjazdDeath declared below.
	/// </summary>
	public const int Violett_Budowa_Wajcha_Lewo = 100;
	public const int Violett_Budowa_Wajcha_Prawo = 101;
	public const int Violett_Budowa_Pilka = 102;
	public const int Violett_Budowa_Siatka = 103;	
	
	/// <summary>
	/// Violett_TestAnimation takes 99, the only value between the Violett_Ogrod group (92 to 94)
	/// and the 100 block.
	/// </summary>
	public const int Violett_TestAnimation = 99;
	public const int Pajak_Walk = 100;
	public const int Pajak_Zjazd = 101;
	public const int Pajak_Death = 102;
	public const int Pajak_ZjazdDeath = 103;
	
	public const int Violett_Bawialnia_Train_Idle = 110;
	public const int Violett_Bawialnia_Train_Jump = 111;
	public const int Violett_Bawialnia_Train_Jump_Off = 112;
	public const int Violett_Bawialnia_Train_Jump_Gwizdek = 113;

	public const int Violett_Wulkan_Drabina_Up_Loop = 120;
	public const int Violett_Wulkan_Drabina_Down_Loop = 121;

	public const int Violett_Armata_Pull_Shot = 122;
	
	// - Stalagnat
	public const int Violett_Stalagnat_PodajeZupe = 130;
	public const int Violett_Stalagnat_Lot = 131;
	public const int Violett_Stalagnat_LotEnd = 132;
	public const int Violett_Stalagnat_ZupaIdle = 133;
	public const int Violett_Stalagnat_Przycisk = 134;
	public const int Violett_Stalagnat_Wajcha = 135;
	public const int Violett_Stalagnat_LadderOn = 136;
	public const int Violett_Stalagnat_LadderOff = 137;
	// - 07 Slimak
	public const int Violett_Use = 150;
	public const int Violett_Pukanie = 151;
    public const int Violett_Wskazywanie = 152;
    
	/// <summary>
	/// Mol clips restart at 1 and run to 9, overlapping Default and every Violett id below 10; only
	/// the constant name tells them apart.
	/// </summary>
	public const int Mol_Fly = 1;
	public const int Mol_TakeBox = 2;
	public const int Mol_FlyWithBox = 3;
	public const int Mol_PutBox = 4;
	public const int Mol_Runing = 5;
	public const int Mol_sitting = 6;
	public const int Mol_Eating = 7;
	public const int Mol_Wychylenie = 8;
	public const int Mol_Hide = 9;

	/// <summary>
	/// Krab clips 1 to 4 and the Slimak clips 1 to 7 that follow overlap the Mol range in the same
	/// way.
	/// </summary>
	public const int Krab_idle = 1;
	public const int Krab_walk = 2;
	public const int Krab_na_wedce = 3;
	public const int Krab_speak = 4;

	public const int Slimak_idle = 1;
	public const int Slimak_walk = 2;
	public const int Slimak_speak = 3;
	public const int Slimak_odganianie = 4;
	public const int Slimak_podaje = 5;
	public const int Slimak_lowi = 6;
	public const int Slimak_wyciaga = 7;

}

/// <summary>
/// Five values, 0 to 4; Disabled is 0, so an unassigned field of this type reads as Disabled, and
/// each TransitionTo value follows the state it names.
/// </summary>
public enum NPCIdleState
{
    Disabled,
    Idle,
    TransitionToIdle,
    NoIdle,
    TransitionToNoIdle,
}

/// <summary>
/// For N from 1 to 3, MolN_chowaSie is N - 1 and MolN_naObiad is N + 2, e.g. Mol2_naObiad is 4.
/// </summary>
public static class NPCPath
{
	public const int Mol1_chowaSie = 0;
	public const int Mol2_chowaSie = 1;
	public const int Mol3_chowaSie = 2;

	public const int Mol1_naObiad = 3;
	public const int Mol2_naObiad = 4;
	public const int Mol3_naObiad = 5;
}

/// <summary>
/// On attack start delegate event.
/// </summary>
/// < param name = "spiderId" > The spider who is starting the attack. < /param>
public delegate void OnAttackStart(int spiderId);

/// <summary>
/// On attack end delegate event.
/// </summary>
public delegate void OnAttackEnd();

/// <summary>
/// On animation ended delegate event.
/// </summary>
/// <param name="name">Animation name.</param>
public delegate void OnAnimationEnded(string name);

/// <summary>
/// On destination reached.
/// </summary>
public delegate void OnDestinationReached();
