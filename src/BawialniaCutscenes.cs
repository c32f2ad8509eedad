/// <summary>
/// Gives each cutscene of one location a distinct int id, from 0 to 53, so one number picks one
/// cutscene. Values do not follow declaration order: a Take, Use or Ride id often lies far from its
/// Init, as Podest_Init is 2 while Podest_Use is 32 and Lokomotywa_Init is 11 while Lokomotywa_Ride
/// is 20, so no id can be derived from another by a fixed offset. The AIR and WATER groups do pair
/// each INIT with the next number as its TAKE, such as AIR_INIT_1 = 34 and AIR_TAKE_1 = 35. The two
/// Global ids close the range at 52 and 53.
/// </summary>
public static class BawialniaCutscenes
{
    public const int violett_enter = 0;
    public const int Amulet_Flora_Init = 1;
    public const int Amulet_Flora_Take = 21;
    public const int Podest_Init = 2;
    public const int Podest_Use = 32;
    public const int Ksiega_Init = 3;
    public const int Ksiega_Click = 4;
    public const int Kuchenka_Init = 5;
    public const int Kuchenka_Click = 6;
    public const int Palnik_1_Init = 7;
    public const int Palnik_1_Use = 28;
    public const int Palnik_2_Init = 8;
    public const int Palnik_2_Use = 29;
    public const int Palnik_3_Init = 9;
    public const int Palnik_3_Use = 30;
    public const int Palnik_4_Init = 10;
    public const int Palnik_4_Use = 31;
    public const int Lokomotywa_Init = 11;
    public const int Lokomotywa_Ride = 20;
    public const int Skrytka_1_Init = 12;
    public const int Skrytka_1_Click = 13;
    public const int Skrytka_2_Init = 14;
    public const int Skrytka_2_Click = 15;
    public const int Skrytka_3_Init = 16;
    public const int Skrytka_3_Click = 17;
    public const int Drabinka_Click = 18;
    public const int Drabinka_Lokomotywa_Ride = 19;
    public const int Jagody_Init = 22;
    public const int Jagody_Take = 23;
    public const int Gierka_use = 24;
    public const int Semafor_Reset = 25;
    public const int Semafor_Use = 26;
    public const int Semafor_Stop = 27;
    public const int Exit_Click = 33;
    public const int AIR_INIT_1 = 34;
    public const int AIR_TAKE_1 = 35;
    public const int AIR_INIT_2 = 36;
    public const int AIR_TAKE_2 = 37;
    public const int AIR_INIT_3 = 38;
    public const int AIR_TAKE_3 = 39;
    public const int WATER_INIT_1 = 40;
    public const int WATER_TAKE_1 = 41;
    public const int WATER_INIT_2 = 42;
    public const int WATER_TAKE_2 = 43;
    public const int WATER_INIT_3 = 44;
    public const int WATER_TAKE_3 = 45;
    public const int FLORA_INIT_1 = 46;
    public const int FLORA_TAKE_1 = 47;
    public const int FLORA_TAKE_2 = 49;
    public const int FLORA_INIT_3 = 50;
    public const int FLORA_TAKE_3 = 51;
    public const int Global_ViolettHmm = 52;
    public const int Global_ViolettNoNo = 53;
}
