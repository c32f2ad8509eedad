public enum BestiaryPage
{
    /// <summary>
    /// Bestiary pages run from Start = 0 to 20 but not contiguously, so the highest value is no
    /// page count.
    /// </summary>
    Start = 0,
    Fairies = 1,
    Pinchers = 2,
    HerSpiderness = 3,
    Bookwordm = 4,
    Marmoles = 5,
    Swans = 6,
    WeEvil = 7,
    Cockroaches = 8,
    Termites = 9,
    HauntedKettle = 10,
    Gnomes = 11,
    Frogs = 12,
    Snails = 14,
    BearedTurtle = 15,
    JeavelsomeBeaver = 17,
    Cuckoo = 18,
    Grasshopper = 19,
    Catepillars = 20,
}
