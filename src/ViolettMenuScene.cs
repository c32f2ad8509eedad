/*
 * Controls the main-menu scene. Awake restores the cursor, starts the platform layer, destroys the
 * adventure manager and scans save slots. Start picks the first screen, with TheEnd if the end
 * flag is set, initializes every screen and enters that first one. Screens are switched through
 * SwitchScreen, which indexes menuScreen by the MenuScreens value. Fades turn input off, and when
 * a fade finishes the scene may load another level, turn input back on or quit, depending on the
 * fade type and current screen. Input is turned on or off by swapping the camera list on
 * TraceCollider.
 */
using UnityEngine;

public class ViolettMenuScene : MonoBehaviour {

    /// <summary>
    /// Static, so it keeps its value across scene loads; Start overwrites it each time the scene
    /// starts.
    /// </summary>
    public static MenuScreens startScreen = MenuScreens.Main;
    public static bool IsTheEnd;

    public CameraData[] playingCameraData;
    public MenuScreen[] menuScreen;
    public Fade fade;


    protected MenuScreens currentScreen;

    

    private static readonly string FOREVER_WWW = "http://games.publisher.example";
    public BroadcastCollider feLogo;

    public BroadcastCollider buyMusic;


    /// <summary>
    /// Kasujemy managera NA STAŁE
    /// </summary>
    private void Awake()
    {
        // Restores the default cursor and makes it visible.
        Cursor.SetCursor(null, Vector3.zero, CursorMode.Auto);
        Screen.showCursor = true;

        Platform.Initialize();
        AdventureManager.DestroyManager();

        // Done in Awake so slot data exists before the screens' Initialize calls in Start.
        RescanSaveGamesInfo();
    }

    public void Start()
    {

        if (IsTheEnd)
        {
            startScreen = MenuScreens.TheEnd;
        }
        else
        {
            startScreen = MenuScreens.Main;
        }

        SoundSystem.Instance.OnInitialize();

        Localization localization = Localization.Instance;


        // Every screen is initialized, but only the starting one is entered. The array order must
        // match the MenuScreens values, because screens are looked up by casting the enum to int.
        for (int i = 0; i < menuScreen.Length; i++)
        {
            menuScreen[i].Initialize();
        }


        menuScreen[(int)startScreen].OnEnter();
        currentScreen = startScreen;




        feLogo.cursor = AdventureItemHintIcon.Hand;
        feLogo.Input += feLogo_Input;


        buyMusic.gameObject.SetActive(false);
    }

    void buyMusic_Input(InputPhase inputPhase, BroadcastCollider broadcastCollider)
    {
        if (inputPhase != InputPhase.InputBegan)
            return;

        Debug.Log("BUY MUSIC");
    }

    void feLogo_Input(InputPhase inputPhase, BroadcastCollider broadcastCollider)
    {
        switch (inputPhase)
        {
            case InputPhase.InputBegan:
                // On touch began, opens the stored web address through the platform layer.
                Platform.Current.OpenURL(FOREVER_WWW);
                break;
        }
    }
    public void Update()
    {
    }

    public MenuScreens CurrentScreen
    {
        get { return currentScreen;}
        set { currentScreen = value; }
    }

    public Camera Camera
    {
        get { return camera; }
    }



    public void SwitchScreen(MenuScreens switchScreen)
    {
        // The old screen's OnExit runs before currentScreen changes, and the new screen's OnEnter
        // runs after.
        menuScreen[(int)currentScreen].OnExit();
        currentScreen = switchScreen;
        menuScreen[(int)currentScreen].OnEnter();
    }

    public void Fade(FadeType fadeType, float fadeSpeed)
    {
        // A new OnFadeFinished subscription is added on each call; OnFadeFinished removes it when
        // the fade completes.
        DisableInput();
        fade.StartFade(fadeType, fadeSpeed);
        fade.FadeFinished += OnFadeFinished;
    }

    public void OnFadeFinished(FadeType fadeType)
    {
        // After a fade-out, the Bestie and Loading screens load their own scenes; after a fade-in,
        // input comes back.
        if (fadeType == FadeType.FadeOut)
        {
            if (DebuggerLog.AdventureScene) Debug.Log(currentScreen);

            if (currentScreen == MenuScreens.Bestie)
            {
                Application.LoadLevel("bestiariusz");
            }
            if (currentScreen == MenuScreens.Loading)
            {
                Application.LoadLevel("loading");
            }
        }

        if (fadeType == FadeType.FadeIn)
        {
            EnableInput();
        }

        fade.FadeFinished -= OnFadeFinished;

        // Quitting depends only on the current screen, so it happens after either kind of fade.
        if (currentScreen == MenuScreens.Exiting)
        {
            Debug.Log("Quitting...");
            Application.Quit();
        }
    }

    public void EnableInput()
    {
        // Input works only while TraceCollider has cameras to trace through. IsInputEnabled treats
        // a null or empty list as off.
        TraceCollider.Instance.cameras = playingCameraData;
    }

    public void DisableInput()
    {
        TraceCollider.Instance.cameras = TraceCollider.NullCameraData;
    }

    public bool IsInputEnabled()
    {
        return (TraceCollider.Instance.cameras != null && TraceCollider.Instance.cameras.Length > 0);
    }

    /// <summary>
    /// Assumes the Load entry in menuScreen is a MenuScreen_3.
    /// </summary>
    public void SetSlotMenuMode(MenuScreen_3.Mode mode)
    {
        (menuScreen[(int)MenuScreens.Load] as MenuScreen_3).mode = mode;
    }

    public enum MenuScreens
    {
        Main,
        Options,
        Load,
        Credits,
        TheEnd,
        Bestie,
        Loading,
        Exiting
    }

    public SaveGameInfo[] SaveGames; //Public tylko po to by można było gdzieś podejrzeć w unity.

    public void RescanSaveGamesInfo()
    {
        // Slots 0-9 are normal saves and slots 10-29 are checkpoints. In developer mode, slots
        // 30-49 are virtual, and each gets location i - 30, so slot 33 gets Location value 3.
        int developerSlots = AdventureManager.IsDeveloper ? 20 : 0;
        SaveGames = new SaveGameInfo[30 + developerSlots];

        for (int i = 0; i < 30; i++)
        {
            SaveGames[i] = new SaveGameInfo(i, i >= 10);
        }

        for (int i = 30; i < SaveGames.Length; i++)
        {
            SaveGames[i] = new SaveGameInfo(i, (Location)(i - 30));
        }

        for (int i = 0; i < SaveGames.Length; i++)
        {
            SaveGames[i].Rescan();
        }
    }

    /// <summary>
    /// Metadata for one save slot; for real slots it is read from the start of the save file.
    /// </summary>
    public class SaveGameInfo
    {
        public bool exists;
        public int index;

        /// <summary>
        /// Lokacja. Rejestrowana tylko gdy plik istneje;
        /// </summary>
        public Location location;

        /// <summary>
        /// Data zapisu. Tylko gdy exists;
        /// </summary>
        public long date;

        public string path;
        public bool isVirtual;

        public bool isCheckpoint;

        public SaveGameInfo(int index, bool isCheckpoint)
        {
            this.index = index;
            path = Platform.Current.GetSaveGameFilePath(index, false);
            exists = false;
            isVirtual = false;
            this.isCheckpoint = isCheckpoint;
        }

        public SaveGameInfo(int index, Location loc)
        {
            this.index = index;
            this.isCheckpoint = false;
            SetVirtual(loc);
        }

        /// <summary>
        /// Any exception while reading counts as an empty slot and is logged. exists always matches
        /// the returned value.
        /// </summary>
        public bool Rescan()
        {
            bool valid = false;

            try
            {
                valid = Rescan_Internal();
            }
            catch (System.Exception ex)
            {
                valid = false;
                exists = false;
                Debug.LogException(ex);
            }

            exists = valid;          

            return valid;
        }

        public void SetVirtual(Location location)
        {
            this.isVirtual = true;
            this.location = location;

            // Virtual slots get a made-up date of now plus 0-99 days, 0-19 hours and 0-58 minutes,
            // stored in the same binary form as real saves.
            date = System.DateTime.Now
                    .AddDays(UnityEngine.Random.Range(0, 100))
                    .AddHours(UnityEngine.Random.Range(0, 20))
                    .AddMinutes(UnityEngine.Random.Range(0, 59)).ToBinary();

            path = string.Empty;
        }

        /// <summary>
        /// The file header is read as an Int32 version, then an Int64 date, then an Int32 location.
        /// A version other than 3 deletes the file and leaves the slot empty.
        /// </summary>
        public bool Rescan_Internal()
        {
            if (isVirtual)
            {
                exists = true;
                return true;
            }

            exists = Platform.Current.IsFileExists(path);

            if (!exists)
            {
                return exists;
            }

            byte[] buffer = null;
            Platform.Current.ReadFile(path, out buffer);

            bool valid = true;

            using (GameBinaryReader reader = new GameBinaryReader(new System.IO.MemoryStream(buffer)))
            {
                int version = reader.ReadInt32(); //Version
                // The version is passed to the reader, which may use it to choose how to read
                // later fields.
                reader.Version = version;

                if (version != 3)
                {
                    Debug.LogWarning("Incorrect save game version");

                    Platform.Current.DeleteFile(path);
                    exists = false;
                    valid = false;
                }
                else
                {
                    valid = true;

                    date = reader.ReadInt64();
                    location = (Location)reader.ReadInt32();
                }
            }

            return valid;
        }
    }
}
