using System;
using UnityEngine;

/// <summary>
/// A room. Start, after every Awake, runs the entry: OnInitialize on the scene (which initializes every
/// AdventureItem and AdventureNPC once), the object states kept in the variable store applied again,
/// OnBeforeEnter and OnEnter on the scene's objects, then the room's input comes on.
/// </summary>
public class AdventureScene : MonoBehaviour
{
    private static AdventureScene instance;

    /// <summary>
    /// The current room; null once its object is destroyed (Unity's null check), even without OnDestroy.
    /// </summary>
    public static AdventureScene Instance
    {
        get { return instance != null ? instance : null; }
        private set { instance = value; }
    }

    /// <summary>
    /// The room; its name + "Evaluator" is the class of the room's condition table.
    /// </summary>
    public Location location;
    public SuperGui gameUI;
    public AdventureCamera adventureCamera;
    public CutsceneManager cutsceneScript;
    /// <summary>
    /// The playable heroine, or null.
    /// </summary>
    public AdventureNPC hero;
    /// <summary>
    /// Walkable surfaces: a click on one walks the heroine there (OnSurfaceInput).
    /// </summary>
    public BroadcastCollider[] surfaces;
    /// <summary>
    /// Surfaces below the walkable ones: a click walks her to the point above it (OnSurfaceUnderInput).
    /// </summary>
    public BroadcastCollider[] underSurfaces;

    /// <summary>
    /// Where SetMovieLocation sends the game: the movie to play and the location that follows it.
    /// </summary>
    public static Location MovieLocation { get; private set; }
    public static string Movie { get; private set; }

    private AdventureItem[] items;
    private AdventureNPC[] npcs;

    public AdventureNPC CurrentHero
    {
        get { return hero; }
    }

    /// <summary>
    /// The room's condition table, used by CutsceneManager.PlayCutsceneChecked.
    /// </summary>
    public BaseSceneEvaluator Evaluator { get; private set; }

    /// <summary>
    /// Master switch for cutscenes and the player's interaction.
    /// </summary>
    public bool AllowCutscene { get; set; } = true;

    /// <summary>
    /// True when cutscenes are allowed and none is playing or queued.
    /// </summary>
    public bool CanPlayCutscene
    {
        get { return AllowCutscene && !CutsceneManager.Instance.IsPlaying; }
    }

    protected virtual void Awake()
    {
        Instance = this;
        Type evaluatorType = Type.GetType(location + "Evaluator");
        Evaluator = evaluatorType != null ? (BaseSceneEvaluator)Activator.CreateInstance(evaluatorType) : new BaseSceneEvaluator();
    }

    protected virtual void OnDestroy()
    {
        if (Instance == this)
            Instance = null;
    }

    public virtual void Start()
    {
        if (cutsceneScript == null)
            cutsceneScript = CutsceneManager.Instance;

        // Collected before any set-up runs: OnInitialize may deactivate other objects of the room.
        items = FindAll<AdventureItem>();
        npcs = FindAll<AdventureNPC>();

        // The tracer's cameras are put back once the entry is done, even if set-up turned them off
        // (FinalScene does, and keeps its own input instead of EnableInput).
        CameraData[] inputCameras = TraceCollider.Instance != null ? TraceCollider.Instance.cameras : null;

        OnInitialize();

        // States kept by SetObjectActive, SetObjectCollider and the items' setters, also of objects that are
        // inactive now.
        foreach (GameObject obj in Resources.FindObjectsOfTypeAll(typeof(GameObject)))
        {
            int active = KeptState(obj, "Active"), collider = KeptState(obj, "Collider");
            if (active != 0)
                obj.SetActive(active == AdventureItemState.ON);
            if (collider != 0)
                obj.collider.enabled = collider == AdventureItemState.ON;
        }
        foreach (AdventureItem item in items)
            item.ApplyKeptStates();

        Entered(OnBeforeEnter(true));
        foreach (AdventureItem item in items)
            Entered(item.OnBeforeEnter(true));
        foreach (AdventureNPC npc in npcs)
            Entered(npc.OnBeforeEnter(true));
        foreach (AdventureItem item in items)
            Entered(item.OnEnter(true));
        foreach (AdventureNPC npc in npcs)
            Entered(npc.OnEnter(true));

        if (TraceCollider.Instance != null)
            TraceCollider.Instance.cameras = inputCameras;
        EnableInput();
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Initializes every item and NPC of the room once and wires the walkable surfaces.
    /// </summary>
    public virtual void OnInitialize()
    {
        foreach (AdventureItem item in items)
            item.OnInitialize();
        foreach (AdventureNPC npc in npcs)
            npc.OnInitialize();

        if (surfaces != null)
            foreach (BroadcastCollider surface in surfaces)
                surface.Input += OnSurfaceInput;
        if (underSurfaces != null)
            foreach (BroadcastCollider surface in underSurfaces)
                surface.Input += OnSurfaceUnderInput;
    }

    /// <summary>
    /// The scene's own preparation before its objects'; returns a cutscene id to play on entry, or -1.
    /// </summary>
    public virtual int OnBeforeEnter(bool play)
    {
        return -1;
    }

    /// <summary>
    /// Turns the player's input on once the entry is done.
    /// </summary>
    public virtual void EnableInput()
    {
        if (gameUI != null)
            gameUI.SetInput(true);
    }

    protected virtual void OnSurfaceInput(InputPhase inputPhase, BroadcastCollider broadcastCollider)
    {
        if (inputPhase == InputPhase.Began && CurrentHero != null && CurrentHero.NPCController != null && CanPlayCutscene)
            CurrentHero.NPCController.OnNavMeshClicked(TraceCollider.Instance.Hit.point);
    }

    protected virtual void OnSurfaceUnderInput(InputPhase inputPhase, BroadcastCollider broadcastCollider)
    {
        if (inputPhase == InputPhase.Began && CurrentHero != null && CurrentHero.NPCController != null && CanPlayCutscene)
            CurrentHero.NPCController.OnUnderClicked(TraceCollider.Instance.Hit.point);
    }

    /// <summary>
    /// Unlocks an achievement once; its key is name, or ACHIEVEMENT_{achievement} when name is empty. It
    /// is kept in the variable store, so a second call does nothing.
    /// </summary>
    public void SetAchievement(string name, int achievement)
    {
        string key = string.IsNullOrEmpty(name) ? string.Format(PlatformConstants.ACHIEVEMENT_TEMPLATE, achievement) : name;
        if (AdventureManager.Instance.GetVariable(key) == 0)
        {
            AdventureManager.Instance.SetVariable(key, 1);
            Debug.Log("Achievement unlocked: " + key);
        }
    }

    /// <summary>
    /// Leaves the room for the loader, which plays movie and then goes to location. A movie that leads to
    /// the menu is the game's ending, so the menu opens on The End.
    /// </summary>
    public void SetMovieLocation(Location location, string movie)
    {
        MovieLocation = location;
        Movie = movie;
        if (location == Location.Menu)
            ViolettMenuScene.IsTheEnd = true;
        Application.LoadLevel("loading");
    }

    /// <summary>
    /// Activates or deactivates a room object; the state is kept in the variable store and applied again when
    /// the room is set up.
    /// </summary>
    public void SetObjectActive(GameObject obj, bool active)
    {
        obj.SetActive(active);
        KeepState(obj, "Active", active);
    }

    /// <summary>
    /// Switches a room object's collider; kept and applied again like SetObjectActive.
    /// </summary>
    public void SetObjectCollider(GameObject obj, bool enabled)
    {
        obj.collider.enabled = enabled;
        KeepState(obj, "Collider", enabled);
    }

    /// <summary>
    /// Keeps a state of a room object in the variable store as ON or OFF, under the name "room/object/state".
    /// </summary>
    public void KeepState(GameObject obj, string state, bool on)
    {
        AdventureManager.Instance.SetVariable(StateName(obj, state), on ? AdventureItemState.ON : AdventureItemState.OFF);
    }

    /// <summary>
    /// The state KeepState kept: ON, OFF, or 0 when none was kept.
    /// </summary>
    public int KeptState(GameObject obj, string state)
    {
        return AdventureManager.Instance.GetVariable(StateName(obj, state));
    }

    private string StateName(GameObject obj, string state)
    {
        return location + "/" + obj.name + "/" + state;
    }

    /// <summary>
    /// Puts count of item into inventory slot slot; the slot's object takes the item's name.
    /// </summary>
    protected void InventorySet(int slot, string item, int count)
    {
        GuiViolettItem entry = ((GuiViolettInventory)gameUI.inventory).items[slot];
        entry.name = item;
        entry.count = count;
    }

    /// <summary>
    /// Shows power in the amulet: its child named after the power is shown when level is above 0.
    /// </summary>
    protected void SetPowerVisible(AdventureManager.PowerType power, int level)
    {
        Transform amulet = gameUI.amulet.transform;
        for (int i = 0; i < amulet.childCount; i++)
            if (amulet.GetChild(i).name == power.ToString())
                amulet.GetChild(i).gameObject.SetActive(level > 0);
    }

    /// <summary>
    /// A non-negative result of OnBeforeEnter/OnEnter is a cutscene the object asks to play on entry.
    /// </summary>
    private void Entered(int cutscene)
    {
        if (cutscene >= 0)
            CutsceneManager.Instance.QueueCutscene(cutscene);
    }

    private static T[] FindAll<T>() where T : Component
    {
        UnityEngine.Object[] found = FindObjectsOfType(typeof(T));
        T[] result = new T[found.Length];
        for (int i = 0; i < found.Length; i++)
            result[i] = (T)found[i];
        return result;
    }
}
