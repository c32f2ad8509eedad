/// <summary>
/// Numbers the achievements from 1 to 21, with no member at 0; Last = 22 sits one past the highest
/// achievement value and is not an achievement.
/// </summary>
public enum AchievementType
{
    MuchaUwieziona = 1,
    SkompletujBestiariusz = 2,
    DoTwarzywKasku = 3,
    ZegarMistrzyni = 4,
    KutyLeb = 5,
    PapuDlaSlimaka = 6,
    MocyPrzybywaj = 7,
    Modnisia = 8,
    BohaterskaViolett = 9,
    PokonalesPajeczyce = 10,
    TrzyLizaki = 11,
    WladcaMocyZiemii = 12,
    WladcaMocyWody = 13,
    WladcaMocyPowietrza = 14,
    WladcaZywiolow = 15,
    CzeladnikMocyZiemii = 16,
    CzeladnikMocyWody = 17,
    CzeladnikMocyPowietrza = 18,
    CzeladnikZywiolow = 19,
    DociekliwyKuchcik = 20,
    UpartaJakMol = 21,
    Last = 22,
}
