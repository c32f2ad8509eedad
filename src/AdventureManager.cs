using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's variable store: item states (ids 1xxx-3xxx) and script variables (ids 30xxx), Int32
/// values by int id. It lives across scene changes until the menu drops it with DestroyManager.
/// </summary>
public class AdventureManager
{
    /// <summary>
    /// The heroine's three powers.
    /// </summary>
    public enum PowerType
    {
        Air,
        Water,
        Flora,
    }

    /// <summary>
    /// Developer mode, toggled from the credits; it is not part of the store and survives DestroyManager.
    /// </summary>
    public static bool _ISDEVELOPER = false;

    public static bool IsDeveloper
    {
        get { return _ISDEVELOPER; }
    }

    /// <summary>
    /// Names by which code and item data address variables, and their ids.
    /// </summary>
    private static readonly Dictionary<string, int> VariableIds = new Dictionary<string, int>
    {
        { "Igla1_Zegar", 1613 },
        { "Igla2_Zegar", 1614 },
        { "Igla3_Zegar", 1615 },
        { "Igla4_Zegar", 1616 },
        // Swipe direction of the cage (1 right, 0 left), read by ViolettCage as 30139.
        { "Klatka_Swipe", 30139 },
    };

    /// <summary>
    /// Values a new game starts with; every other id starts at 0.
    /// </summary>
    private static readonly Dictionary<int, int> StartValues = new Dictionary<int, int>
    {
        { AdventureVariables.DIVA_MUSIC_NO, 1 },
        { AdventureVariables.DIVA_MUSIC_CURRENT, 3 },
        { AdventureVariables.DIVA_MUSIC_LAST_GIVEN, -1 },
        { AdventureVariables.DIVA_MUSIC_4_KNOWN, 1 },
    };

    /// <summary>
    /// Names not in VariableIds get ids from here on, above every id the game uses.
    /// </summary>
    private const int _FIRST_FREE_ID = 100000;

    private static AdventureManager instance;

    private readonly Dictionary<int, int> variables = new Dictionary<int, int>(StartValues);
    private readonly Dictionary<string, int> names = new Dictionary<string, int>(VariableIds);
    private int nextFreeId = _FIRST_FREE_ID;

    public static AdventureManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new AdventureManager();
            }
            return instance;
        }
    }

    /// <summary>
    /// Drops the manager and all its variables; the next Instance starts a fresh store.
    /// </summary>
    public static void DestroyManager()
    {
        instance = null;
    }

    public int GetVariable(int id)
    {
        int value;
        variables.TryGetValue(id, out value);
        return value;
    }

    /// <summary>
    /// A name never written reads 0 and stays unregistered, so reads alone (as the room's set-up does for every
    /// object's kept states) do not fill the name table.
    /// </summary>
    public int GetVariable(string name)
    {
        int id;
        return names.TryGetValue(name, out id) ? GetVariable(id) : 0;
    }

    public void SetVariable(int id, int value)
    {
        variables[id] = value;
    }

    public void SetVariable(string name, int value)
    {
        SetVariable(GetVariableId(name), value);
    }

    /// <summary>
    /// A name written for the first time is registered under a new id, so it reads back what was written.
    /// </summary>
    private int GetVariableId(string name)
    {
        int id;
        if (!names.TryGetValue(name, out id))
        {
            id = nextFreeId++;
            names.Add(name, id);
        }
        return id;
    }
}
