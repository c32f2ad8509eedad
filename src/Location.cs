/// <summary>
/// Numbers the scenes 0 to 19 in declaration order, then special values 200 and 252–255; Empty
/// implicitly becomes 256.
/// </summary>
public enum Location
{
    Poczatek,
    Czajnik,
    Labirynt,
    Kuchnia,
    Lazienka,
    Biblioteka,
    Bawialnia,
    Zegar,
    Rasputin,
    Ogrod,
    Wulkan,
    Wyspa,
    Wieliczka,
    Budowa,
    Termity,
    Slimaki,
    Stalagnat,
    Wieza,
    Rury,
    Final,
    _SpecialLocation = 200,
    Current = 252,
    CustomScene = 253,
    Movie = 254,
    Menu = 255,
    Empty, // 256
}
