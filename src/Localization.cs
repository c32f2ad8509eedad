using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The game's texts by key, with the date format of the language.
/// </summary>
public class Localization
{
    /// <summary>
    /// English texts; LEVEL{n} names the location with value n.
    /// </summary>
    private static readonly Dictionary<string, string> Texts = new Dictionary<string, string>
    {
        { "LEVEL", "LEVEL" },
        { "EMPTY", "EMPTY" },
        { "LEVEL0", "Beginning" },
        { "LEVEL1", "Kettle" },
        { "LEVEL2", "Labyrinth" },
        { "LEVEL3", "Kitchen" },
        { "LEVEL4", "Bathroom" },
        { "LEVEL5", "Library" },
        { "LEVEL6", "Playroom" },
        { "LEVEL7", "Clock" },
        { "LEVEL8", "Rasputin" },
        { "LEVEL9", "Garden" },
        { "LEVEL10", "Volcano" },
        { "LEVEL11", "Island" },
        { "LEVEL12", "Salt Mine" },
        { "LEVEL13", "Building Site" },
        { "LEVEL14", "Termites" },
        { "LEVEL15", "Snails" },
        { "LEVEL16", "Stalagnate" },
        { "LEVEL17", "Tower" },
        { "LEVEL18", "Pipes" },
        { "LEVEL19", "Finale" },
    };

    private static Localization instance;

    public string dateFormat = "yyyy-MM-dd HH:mm";
    public CultureInfo cultureInfo = CultureInfo.InvariantCulture;

    public static Localization Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new Localization();
            }
            return instance;
        }
    }

    /// <summary>
    /// The active language.
    /// </summary>
    public static Localization current
    {
        get { return Instance; }
    }

    /// <summary>
    /// Text of a key; a key without text comes back as itself.
    /// </summary>
    public string this[string key]
    {
        get
        {
            string text;
            return Texts.TryGetValue(key, out text) ? text : key;
        }
    }
}
