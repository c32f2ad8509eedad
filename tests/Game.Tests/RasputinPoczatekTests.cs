/*
 * Builds two rooms from components and cutscenes and drives them through UnityHost and Stage: the
 * Rasputin room with its portals, footbridges, bridge sound and tea idle, and the beginning room
 * with the cage, fairy and paperclip drag. Each cutscene here is a one-step list whose step calls
 * a named method on a target; a Recorder step adds the cutscene id to a list, so tests can read
 * which cutscenes played and in what order. The builders share static fields with the tests, and
 * Room must run first because Cue adds to its CutsceneManager. Most tests set variables through
 * AdventureManager before EndScene.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The Rasputin room, the heroine's cage and the paperclip drag.</summary>
public class RasputinPoczatekTests
{
    /// <summary>Scene-data stand-in: the cutscenes it is the step target of record their ids.</summary>
    public class Recorder : MonoBehaviour
    {
        /// <summary>
        /// Ids in the order their Mark steps ran; tests compare this list with an expected
        /// sequence.
        /// </summary>
        public List<int> played = new List<int>();
        /// <summary>
        /// Called by name from a cutscene step; only the int parameter, the cutscene id that Cue
        /// passed, is kept.
        /// </summary>
        public void Mark(string s, int id) { played.Add(id); }
    }

    /// <summary>
    /// Static and rebuilt by Room in every test; the helpers and the tests share them.
    /// </summary>
    static Recorder rec;
    static CutsceneManager cutscenes;

    static GameObject Go(string name, Vector3 position)
    {
        GameObject go = new GameObject(name);
        go.transform.position = position;
        return go;
    }

    /// <summary>An Animation with looping clips of the given length; the first one is the default clip.</summary>
    static Animation Anim(GameObject go, float length, params string[] clips)
    {
        Animation a = go.AddComponent<Animation>();
        // Every clip loops, so a clip keeps playing until code stops or replaces it.
        foreach (string c in clips)
            a.AddClip(new AnimationClip(c, length) { wrapMode = WrapMode.Loop }, c);
        a.clip = a.GetClip(clips[0]);
        a.playAutomatically = false;
        return a;
    }

    /// <summary>Stage, the room's CutsceneManager and a recorder that marks the given cutscene ids as played.</summary>
    static void Room(params int[] marked)
    {
        // A new stage first, then the CutsceneManager that Cue adds to; the ids marked here get a
        // Mark step at 0 s.
        Stage.Begin();
        cutscenes = new GameObject("Cutscenes").AddComponent<CutsceneManager>();
        rec = new GameObject("Recorder").AddComponent<Recorder>();
        foreach (int id in marked)
            Cue(id, 0f, rec, "Mark", id);
    }

    /// <summary>
    /// One step per cutscene, and the cutscene length equals the step time, so the step falls at
    /// its end; Cue(200, 0f, ...) runs InvokeIdle as soon as 200 plays.
    /// </summary>
    static void Cue(int id, float at, MonoBehaviour target, string method, int p)
    {
        cutscenes.cutscenes.Add(new Cutscene { id = id, length = at, steps = new[] { new Cutscene.Step { time = at, target = target, method = method, intParam = p } } });
    }

    /// <summary>
    /// An AudioSource with a clip of the given length and a SoundPlayer on the same object; tests
    /// read IsPlaying, FadeState and the source time from it.
    /// </summary>
    static SoundPlayer Sound(string name, float length)
    {
        AudioSource source = new GameObject(name).AddComponent<AudioSource>();
        source.clip = new AudioClip(name, length);
        return source.gameObject.AddComponent<SoundPlayer>();
    }

    static RasputinPortale portale;
    static RasputinNPC rasputin;
    static RasputinScene rasputinScene;

    /// <summary>The Rasputin room; the marked cutscenes record their ids half a second in, when they play whole.</summary>
    static void Rasputin(params int[] marked)
    {
        // Room gets no ids here, so the marked cutscenes are cued at 0.5 s instead.
        Room();
        foreach (int id in marked)
            Cue(id, 0.5f, rec, "Mark", id);
        RasputinRoom();
    }

    /// <summary>The Rasputin room's objects, built into the scene begun.</summary>
    static void RasputinRoom()
    {
        // The heroine starts at (-3, 0, -0.5); the bridge test puts her back there for a second
        // walk.
        GameObject heroGo = Go("Violett", new Vector3(-3f, 0f, -0.5f));
        AdventureNPC hero = heroGo.AddComponent<AdventureNPC>();
        NPCController walker = heroGo.AddComponent<NPCController>();
        rasputinScene = new GameObject("Scene").AddComponent<RasputinScene>();
        rasputinScene.location = Location.Rasputin;
        rasputinScene.hero = hero;
        rasputinScene.npcController = walker;
        // The only walkable surface, a clickable at the origin; clicking Vector3.zero sends her
        // walking.
        rasputinScene.surfaces = new[] { Stage.Clickable("Floor", Vector3.zero) };
        rasputinScene.mostekSound = Sound("mostek", 20f);

        portale = new GameObject("Portale").AddComponent<RasputinPortale>();
        // Portal i's collider sits at (i, 4) and footbridge i at (i, -4); tests read the portal
        // collider's enabled state to see which portal is open.
        portale.portal = new RasputinPortale.PortalInfo[3];
        portale.kladka = new AdventureItem[3];
        for (int i = 0; i < 3; i++)
        {
            portale.portal[i] = new RasputinPortale.PortalInfo { avaiable = new Collider[] { Go("Portal" + i, new Vector3(i, 4f, 0f)).AddComponent<BoxCollider>() } };
            GameObject k = Go("Kladka" + i, new Vector3(i, -4f, 0f));
            k.AddComponent<BoxCollider>();
            portale.kladka[i] = k.AddComponent<AdventureItem>();
        }

        GameObject npc = Go("Rasputin", new Vector3(4f, 0f, 0f));
        // Five 2 s looping clips; Idle is the default, and Idle3 is the clip of the tea idle named
        // Herbata.
        Anim(npc, 2f, "Idle", "Idle3", "Nope", "NopeZHerbata", "NopeZHerbataOdkladanie");
        rasputin = npc.AddComponent<RasputinNPC>();
        rasputin.idleBehaviour = npc.AddComponent<NPCIdleBehaviour>();
        rasputin.idleBehaviour.idles = new[] { new NPCIdleBehaviour.Idle { name = "Herbata", clip = "Idle3" } };
        rasputin.siorbanie = Sound("siorbanie", 5f);
        // Playing 200 calls InvokeIdle and playing 201 calls PlayNoNo on the NPC.
        Cue(200, 0f, rasputin, "InvokeIdle", 0);
        Cue(201, 0f, rasputin, "PlayNoNo", 0);
    }

    /// <summary>
    /// The enabled state of each portal's first collider, portal 0 first.
    /// </summary>
    static bool[] Portals()
    {
        return new[] { portale.portal[0].avaiable[0].enabled, portale.portal[1].avaiable[0].enabled, portale.portal[2].avaiable[0].enabled };
    }

    /// <summary>
    /// With the variables set here, the room opens portal 1 on entry. Entering portal 2 plays 84,
    /// 72, 75, 76 and 77 in that order, changes variable 30273 from 1 to 2 and opens only portal 2.
    /// </summary>
    [Fact]
    public void RasputinRoom_PortalBridgeSoundAndTea()
    {
        Rasputin(72, 75, 76, 77, 84);
        AdventureManager.Instance.SetVariable(30273, 1);
        AdventureManager.Instance.SetVariable(30274, 3);
        AdventureManager.Instance.SetVariable(30278, 1);
        Cue(100, 0f, portale, "OnPortalEnter", 2);
        UnityHost.EndScene();
        UnityHost.Frame();
        Assert.Equal(new[] { false, true, false }, Portals());

        cutscenes.PlayCutscene(100);
        UnityHost.Seconds(1f);
        Assert.Equal(new[] { 84, 72, 75, 76, 77 }, rec.played);
        Assert.Equal(2, AdventureManager.Instance.GetVariable(30273));
        Assert.Equal(new[] { false, false, true }, Portals());

        // She walks on the bridge: the sound plays, and fades out when she stops.
        UnityHost.Frame();
        Stage.Click(Vector3.zero);
        Assert.True(rasputinScene.mostekSound.IsPlaying);
        // She walks until her controller is idle, within 600 frames; one frame later the bridge
        // sound is fading out, and a second after that it has stopped.
        Assert.True(UnityHost.RunUntil(() => rasputinScene.npcController.state == PathState.Idle, 600));
        UnityHost.Frame();
        Assert.Equal(FadeType.FadeOut, rasputinScene.mostekSound.FadeState);
        float stoppedAt = rasputinScene.mostekSound.audioSource.time;
        UnityHost.Seconds(1f);
        Assert.False(rasputinScene.mostekSound.IsPlaying);
        // The next walk resumes the sound half a second after where it stopped.
        rasputinScene.hero.transform.position = new Vector3(-3f, 0f, -0.5f);
        Stage.Click(Vector3.zero);
        Assert.InRange(rasputinScene.mostekSound.audioSource.time, stoppedAt + 0.45f, stoppedAt + 0.6f);

        // The tea idle comes 15.8 s after InvokeIdle; a refusal while sipping puts the cup down.
        cutscenes.PlayCutscene(200);
        // At 15 s the tea clip has not started, and at 17 s it is playing.
        UnityHost.Seconds(15f);
        Assert.False(rasputin.animation.IsPlaying("Idle3"));
        UnityHost.Seconds(2f);
        Assert.True(rasputin.animation.IsPlaying("Idle3"));
        // With the sip sound playing, the refusal plays NopeZHerbata and fades that sound out; 2.1
        // s later, past the 2 s clip, NopeZHerbataOdkladanie plays.
        rasputin.siorbanie.Play();
        UnityHost.Frame();
        cutscenes.PlayCutscene(201);
        UnityHost.Frame();
        Assert.True(rasputin.animation.IsPlaying("NopeZHerbata"));
        Assert.Equal(FadeType.FadeOut, rasputin.siorbanie.FadeState);
        UnityHost.Seconds(2.1f);
        Assert.True(rasputin.animation.IsPlaying("NopeZHerbataOdkladanie"));
    }

    /// <summary>
    /// Each row sets variable 30273 to from, picks the portal entered and sets three more
    /// variables, then lists the cutscenes expected in order; for example, from 0 to 1 with nothing
    /// else set plays 83, 93 and 71. Only the entered portal's collider ends up enabled.
    /// </summary>
    [Theory]
    [InlineData(0, 1, 0, 0, 0, 0, new[] { 83, 93, 71 })]
    [InlineData(1, 0, 7, 0, 0, 0, new[] { 84, 70, 80 })]
    [InlineData(0, 2, 0, 1, 7, 0, new[] { 83, 93, 72, 88, 89, 90, 75 })]
    [InlineData(1, 2, 0, 0, 0, 7, new[] { 84, 72, 88, 89, 90, 76 })]
    public void RasputinRoom_PortalCutscenesByStory(int from, int to, int v1849, int v30274, int v1841, int v1842, int[] expected)
    {
        // Every id that any row expects is cued, so rec.played holds exactly the cutscenes the
        // portal move plays.
        Rasputin(70, 71, 72, 75, 76, 77, 80, 83, 84, 88, 89, 90, 93);
        AdventureManager.Instance.SetVariable(30273, from);
        AdventureManager.Instance.SetVariable(1849, v1849);
        AdventureManager.Instance.SetVariable(30274, v30274);
        AdventureManager.Instance.SetVariable(1841, v1841);
        AdventureManager.Instance.SetVariable(1842, v1842);
        Cue(100, 0f, portale, "OnPortalEnter", to);
        UnityHost.EndScene();
        UnityHost.Frame();
        cutscenes.PlayCutscene(100);
        UnityHost.Seconds(1f);

        Assert.Equal(expected, rec.played);
        for (int i = 0; i < 3; i++)
            Assert.Equal(i == to, portale.portal[i].avaiable[0].enabled);
        // Away from the third portal the footbridges cannot be clicked.
        Assert.Equal(to != 2, !portale.kladka[1].collider.enabled);
    }

    /// <summary>The footbridges switched off away from the third portal are still off when she comes back.</summary>
    [Fact]
    public void RasputinRoom_FootbridgesStayOffOnReentry()
    {
        // Entering portal 1 turns the footbridges off. After UnityHost.Reset the room is rebuilt
        // into a new scene, and on entry portal 1 is still open and every footbridge collider is
        // still off.
        Rasputin();
        Cue(100, 0f, portale, "OnPortalEnter", 1);
        UnityHost.EndScene();
        UnityHost.Frame();
        cutscenes.PlayCutscene(100);
        UnityHost.Frame();

        // The room again, with the same variable store.
        UnityHost.Reset();
        UnityHost.BeginScene();
        RasputinRoom();
        UnityHost.EndScene();
        UnityHost.Frame();
        Assert.Equal(new[] { false, true, false }, Portals());
        foreach (AdventureItem kladka in portale.kladka)
            Assert.False(kladka.collider.enabled);
    }

    [Fact]
    public void RasputinRoom_NoSoundOffTheBridgeAndEarlyRefusals()
    {
        // Without the variables the first test sets, the same click on the floor plays no bridge
        // sound.
        Rasputin();
        UnityHost.EndScene();
        UnityHost.Frame();
        Stage.Click(Vector3.zero);
        UnityHost.Seconds(1f);
        Assert.False(rasputinScene.mostekSound.IsPlaying);

        // A refusal before the tea idle cancels it.
        cutscenes.PlayCutscene(200);
        // PlayNoNo 5 s after InvokeIdle plays Nope, and 12 s later, past the 15.8 s mark, the tea
        // clip still has not started.
        UnityHost.Seconds(5f);
        cutscenes.PlayCutscene(201);
        UnityHost.Frame();
        Assert.True(rasputin.animation.IsPlaying("Nope"));
        UnityHost.Seconds(12f);
        Assert.False(rasputin.animation.IsPlaying("Idle3"));

        // In the first second of the tea idle the cup is not raised yet: the plain refusal.
        rasputin.idleBehaviour.StartIdle("Herbata");
        UnityHost.Seconds(0.5f);
        // Half a second into the tea idle, the refusal plays Nope and not NopeZHerbata.
        cutscenes.PlayCutscene(201);
        UnityHost.Frame();
        Assert.True(rasputin.animation.IsPlaying("Nope"));
        Assert.False(rasputin.animation.IsPlaying("NopeZHerbata"));
    }

    /// <summary>
    /// Beginning-room objects shared with the tests; Poczatek rebuilds them each time.
    /// </summary>
    static ViolettCage cage;
    static FairyCage fairy;
    static PoczatekManager manager;
    static AdventureCamera rig;
    static SpinaczDrag drag;
    static SuperGui gui;
    /// <summary>
    /// Two distinct textures, so the drag test can tell the cursor icons apart with Assert.Same.
    /// </summary>
    static readonly Texture2D Arrow = new Texture2D(), Grab = new Texture2D();
    static readonly Vector3 CageAt = new Vector3(0f, -3f, 0f);
    /// <summary>
    /// Paperclip sockets 1 to 4 in order: a position n from 1 to 4 puts the clip at Sockets[n - 1],
    /// and 0 puts it at the origin.
    /// </summary>
    static readonly Vector3[] Sockets = { new Vector3(2f, 0f, 0f), new Vector3(2f, 2.5f, 0f), new Vector3(-2f, 2.5f, 0f), new Vector3(-2f, 0f, 0f) };

    /// <summary>The beginning room: cage, heroine, fairy, paperclip with its sockets and ghost, GUI and cursor.</summary>
    static void Poczatek(int spinaczPos, params int[] marked)
    {
        // Room cues the marked ids at 0 s.
        Room(marked);
        // The camera gets a shake clip, which the connection test expects to play.
        Anim(Stage.Camera.gameObject, 1f, "shake");
        AdventureScene scene = new GameObject("Scene").AddComponent<AdventureScene>();
        scene.location = Location.Poczatek;
        rig = scene.adventureCamera = new GameObject("Rig").AddComponent<AdventureCamera>();
        rig.cameraPlane = new GameObject("Plane");
        Anim(rig.cameraPlane, 1f, "kamera_zoom_hand");
        CursorScript cursor = new GameObject("Cursor").AddComponent<CursorScript>();
        // Indexed by AdventureItemHintIcon; only Arrow and Grab are filled, the two icons the drag
        // test checks.
        cursor.icons = new Texture2D[13];
        cursor.icons[(int)AdventureItemHintIcon.Arrow] = Arrow;
        cursor.icons[(int)AdventureItemHintIcon.Grab] = Grab;

        // The in-game GUI, as much as the room's input needs.
        GameObject ui = new GameObject("Gui");
        gui = scene.gameUI = ui.AddComponent<SuperGui>();
        // The GUI camera and its colliders sit at y 100 and above, away from the room's clickables
        // near the origin.
        gui.cam = Go("GuiCam", new Vector3(0f, 100f, 0f)).AddComponent<Camera>();
        gui.InputBlocker = Go("Blocker", new Vector3(0f, 100f, 0f)).AddComponent<BoxCollider>();
        gui.backPack = Go("Backpack", new Vector3(0f, 102f, 0f)).AddComponent<GuiBackpack>();
        gui.backPack.gameObject.AddComponent<BoxCollider>();
        gui.backPack.gameObject.AddComponent<BroadcastCollider>();
        gui.backPack.button = gui.backPack.gameObject.AddComponent<ButtonBase>();
        gui.tasks = ui.AddComponent<GuiTaskQueue>();
        gui.inventory = ui.AddComponent<GuiInventory>();
        GameObject pause = new GameObject("Pause");
        pause.SetActive(false);
        gui.pause = pause.AddComponent<PauseUI>();
        gui.hintManager = ui.AddComponent<GuiHintManager>();
        gui.hintManager.dragHint = new GameObject("DragHint");

        GameObject heroine = new GameObject("Violett");
        Anim(heroine, 2f, "PlanszaPoczatek-Idle1", "PlanszaPoczatek-Idle2", "PlanszaPoczatek-Idle3", "PlanszaPoczatek-BujanieLewo",
            "PlanszaPoczatek-BujaniePrawo", "PlanszaPoczatek-ForceMove");
        heroine.animation.AddClip(new AnimationClip("PlanszaPoczatek-LapanieWrozkiQTE", 3f), "PlanszaPoczatek-LapanieWrozkiQTE");
        GameObject cageGo = Go("Cage", CageAt);
        cageGo.AddComponent<BoxCollider>();
        cageGo.AddComponent<BroadcastCollider>();
        Anim(cageGo, 2f, "idle", "swipe", "odepchniecie_violett");
        cage = cageGo.AddComponent<ViolettCage>();
        cage.gestureType = GestureType.Swipe;
        cage.successVariable = "Klatka_Swipe";
        cage.violett = heroine;
        cage.headController = heroine.AddComponent<NPCHeadController>();
        cage.blink = new GameObject("Blink");
        Anim(cage.blink, 1f, "blink");
        // Seven look targets at (i, 3, -2); the drag test expects the head controller to target
        // the one for LookAt.SpinaczDuch.
        cage.lookTarget = new GameObject[7];
        for (int i = 0; i < 7; i++)
            cage.lookTarget[i] = Go("Look" + i, new Vector3(i, 3f, -2f));
        GameObject fairyGo = Go("Fairy", new Vector3(3f, -3f, 0f));
        Anim(fairyGo, 1f, FairyCage.CLIP_IDLE, FairyCage.CLIP_HAND_ON, FairyCage.CLIP_CONNECTED);
        fairy = cage.fairy = fairyGo.AddComponent<FairyCage>();
        // ConnectWithFairy runs 1 s into the Violett_Fairy cutscene; the connection test checks
        // its effects 1.1 s after the catch clip starts.
        Cue(PoczatekCutscenes.Violett_Fairy, 1f, cage, "ConnectWithFairy", 0);

        Vector3 at = spinaczPos > 0 ? Sockets[spinaczPos - 1] : Vector3.zero;
        BroadcastCollider clip = Stage.Clickable("Spinacz", at);
        Anim(clip.gameObject, 1.5f, "pozycja_1_3");
        GameObject ghost = new GameObject("Ghost");
        Anim(ghost, 0.5f, "ghostShow", "ghostHide");
        manager = new GameObject("Manager").AddComponent<PoczatekManager>();
        manager.violett = cage;
        cage.manager = manager;
        manager.spinaczItem = clip.gameObject.AddComponent<AdventureItem>();
        manager.spinaczItem.allowInputHint = true;
        drag = new GameObject("Drag").AddComponent<SpinaczDrag>();
        drag.broadcastCollider = clip;
        drag.spinacz = clip.gameObject;
        drag.ghost = ghost;
        drag.manager = manager;
        drag.ghostLookAt = new GameObject("GhostLook");
        drag.spinaczLookAt = new GameObject("SpinaczLook");
        // The ghost's rest transform and both look-at objects are bare objects at the origin.
        drag.ghostDefault = new GameObject("GhostDefault").transform;
        drag.spinaczSocket = new Transform[4];
        for (int i = 0; i < 4; i++)
        {
            drag.spinaczSocket[i] = Go("Socket" + (i + 1), Sockets[i]).transform;
            // Sockets are scaled to 0.5, yet the drag test expects a free ghost at scale 1 and a
            // ghost snapped to a socket at 0.7.
            drag.spinaczSocket[i].localScale = Vector3.one * 0.5f;
        }
        // The same position goes into variable 30137; the lock test later sets it to -1.
        AdventureManager.Instance.SetVariable(30137, spinaczPos);
    }

    /// <summary>
    /// Finishes the scene load and runs the first frame.
    /// </summary>
    static void Enter()
    {
        UnityHost.EndScene();
        UnityHost.Frame();
    }

    /// <summary>
    /// Press on the cage, move dx along x while held, then release: a swipe right for a positive dx
    /// and left for a negative one.
    /// </summary>
    static void Swipe(float dx)
    {
        Stage.Pointer(CageAt, true);
        Stage.Pointer(CageAt + new Vector3(dx, 0f, 0f), true);
        Stage.Pointer(CageAt + new Vector3(dx, 0f, 0f), false);
    }

    /// <summary>
    /// Weight of the cage's swipe clip, which is 0 at rest and is read as how far the cage rocks.
    /// </summary>
    static float Rock { get { return cage.animation["swipe"].weight; } }

    [Fact]
    public void Cage_SwipesInTimeConnectWithTheFairy()
    {
        // Four right swipes, each made while the cage swings right and followed by 0.8 s, push the
        // weight over 1 and put the fairy's hand on. The catch clip and the camera zoom then
        // start, and 1.1 s later the ConnectWithFairy step has run: blink on, fairy connected,
        // camera shake, the cage pushing her off, the paperclip set to swipe and the help hint
        // off.
        Poczatek(0, 99);
        Enter();
        Assert.False(cage.blink.activeSelf);
        Assert.True(cage.allowHelpHint);
        for (int i = 0; i < 4; i++)
        {
            Assert.True(UnityHost.RunUntil(() => cage.CageDirection == ViolettCage.CageDir.Right, 200));
            Swipe(1f);
            UnityHost.Seconds(0.8f);
        }
        Assert.True(Rock > 1f);
        Assert.True(fairy.IsHandOn);
        Assert.True(UnityHost.RunUntil(() => cage.violett.animation.IsPlaying("PlanszaPoczatek-LapanieWrozkiQTE"), 200));
        Assert.True(rig.cameraPlane.animation.IsPlaying("kamera_zoom_hand"));
        UnityHost.Seconds(1.1f);

        Assert.True(cage.blink.activeSelf);
        Assert.True(fairy.animation.IsPlaying(FairyCage.CLIP_CONNECTED));
        Assert.True(Stage.Camera.animation.isPlaying);
        Assert.True(cage.animation.IsPlaying("odepchniecie_violett"));
        Assert.Equal(GestureType.Swipe, manager.spinaczItem.gestureType);
        Assert.False(cage.allowHelpHint);
    }

    [Fact]
    public void Cage_RockingRules()
    {
        Poczatek(0);
        Enter();
        // During a cutscene swipes do nothing.
        cutscenes.cutscenes.Add(new Cutscene { id = 98, length = 1f });
        // Cutscene 98 has no steps and lasts 1 s, and a swipe while it plays leaves the weight at
        // 0.
        cutscenes.PlayCutscene(98);
        Swipe(1f);
        UnityHost.Seconds(0.5f);
        Assert.Equal(0f, Rock);
        UnityHost.Seconds(1f);

        // A swipe from rest starts the swing; one against it, early in the swing back, damps it.
        Swipe(-1f);
        UnityHost.Seconds(1f);
        // One swipe from rest gives a weight of 0.25 to 0.31 after 1 s. A second swipe the same
        // way, made while the normalized time is between 0.55 and 0.8, drops it below 0.05 within
        // 1 s.
        float rocking = Rock;
        Assert.InRange(rocking, 0.25f, 0.31f);
        Assert.True(UnityHost.RunUntil(() => cage.CageNormalizedTime > 0.55f && cage.CageNormalizedTime < 0.8f, 200));
        Swipe(-1f);
        UnityHost.Seconds(1f);
        Assert.True(Rock < 0.05f);
        // The hand withdraws 2 s after the last swipe.
        Swipe(1f);
        UnityHost.Seconds(0.5f);
        UnityHost.RunUntil(() => cage.CageDirection == ViolettCage.CageDir.Right, 200);
        Swipe(1f);
        UnityHost.Seconds(0.5f);
        // The hand is still on 0.5 s after the second swipe; 2 s later the fairy is back on its
        // idle clip.
        Assert.True(fairy.IsHandOn);
        UnityHost.Seconds(2f);
        Assert.False(fairy.IsHandOn);
        Assert.True(fairy.animation.IsPlaying(FairyCage.CLIP_IDLE));
    }

    [Fact]
    public void Cage_NoSecondConnection()
    {
        // With variable 30136 set to 1 and the Violett_Fairy id also cued to the recorder, the
        // same four swipes record nothing and never put the hand on, and the help hint starts off.
        Poczatek(0, PoczatekCutscenes.Violett_Fairy);
        AdventureManager.Instance.SetVariable(30136, 1);
        Enter();
        Assert.False(cage.allowHelpHint);
        for (int i = 0; i < 4; i++)
        {
            UnityHost.RunUntil(() => cage.CageDirection == ViolettCage.CageDir.Right, 200);
            Swipe(1f);
            UnityHost.Seconds(0.8f);
        }
        UnityHost.Seconds(2f);
        Assert.Empty(rec.played);
        Assert.False(fairy.IsHandOn);
    }

    /// <summary>
    /// Moves the held mouse to the screen point of a world position and lets time run, so the drag
    /// updates across frames.
    /// </summary>
    static void Hold(Vector3 at, float seconds)
    {
        UnityHost.SetMouse(Stage.Camera.WorldToScreenPoint(at), true);
        UnityHost.Seconds(seconds);
    }

    /// <summary>
    /// Within 0.05 world units, with both vectors in the failure message.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True((expected - actual).magnitude < 0.05f, expected + " != " + actual);
    }

    [Fact]
    public void Spinacz_DragTheGhostToAnotherSocket()
    {
        // The paperclip starts at socket 1 (Sockets[0]), and moving it to socket 3 plays cutscene
        // 23 on release.
        Poczatek(1, 23);
        Enter();
        Vector3 from = Sockets[0];
        Stage.Pointer(from, true);
        // Moving (0.2, 0.1) away from the press and holding for 0.6 s passes the drag threshold.
        Hold(from + new Vector3(0.2f, 0.1f, 0f), 0.6f);
        // Past the threshold the ghost shows, follows the pointer at its own size, and the heroine looks at it.
        Assert.True(drag.ghost.activeSelf);
        Assert.True(drag.ghost.animation.IsPlaying("ghostShow"));
        Assert.Same(Grab, UnityHost.CursorTexture);
        Assert.Same(cage.lookTarget[(int)ViolettCage.LookAt.SpinaczDuch].transform, cage.headController.TargetTransform);
        Near(from + new Vector3(0.2f, 0.1f, 0f), drag.ghost.transform.position);
        Near(Vector3.one, drag.ghost.transform.localScale);
        Hold(new Vector3(0f, 1f, 0f), 0.6f);
        Near(new Vector3(0f, 1f, 0f), drag.ghost.transform.position);
        // Near a socket it snaps there, enlarged.
        Hold(Sockets[2] + new Vector3(0.2f, -0.1f, 0f), 1f);
        Near(Sockets[2], drag.ghost.transform.position);
        // Snapped to Sockets[2] at scale 0.7, though the pointer is (0.2, -0.1) away from it.
        Near(Vector3.one * 0.7f, drag.ghost.transform.localScale);

        // Release over socket 3: cutscene 23 plays, the ghost hides, the input hint turns off, the
        // heroine plays ForceMove and the cursor is the arrow again.
        Stage.Pointer(Sockets[2], false);
        Assert.Equal(new[] { 23 }, rec.played);
        Assert.True(drag.ghost.animation.IsPlaying("ghostHide"));
        Assert.False(manager.spinaczItem.allowInputHint);
        Assert.True(cage.violett.animation.IsPlaying("PlanszaPoczatek-ForceMove"));
        Assert.Same(Arrow, UnityHost.CursorTexture);
    }

    [Fact]
    public void Spinacz_ClickOwnSocketAndLockedPaperclip()
    {
        // The paperclip starts at socket 2 (Sockets[1]); 23, 25, 26 and 27 are cued, so any move
        // would be recorded.
        Poczatek(2, 23, 25, 26, 27);
        Enter();
        // A click without dragging shows the drag hint for 2 s.
        Stage.Click(Sockets[1]);
        Assert.True(gui.hintManager.dragHint.activeSelf);
        Assert.False(drag.ghost.activeSelf);
        UnityHost.Seconds(2.1f);
        Assert.False(gui.hintManager.dragHint.activeSelf);

        // Its own socket does not catch the ghost, and a release there moves nothing.
        Vector3 near = Sockets[1] + new Vector3(0.25f, 0f, 0f);
        // Held 0.25 from its own socket, the ghost stays under the pointer at scale 1.
        Stage.Pointer(Sockets[1], true);
        Hold(near, 1f);
        Near(near, drag.ghost.transform.position);
        Near(Vector3.one, drag.ghost.transform.localScale);
        Stage.Pointer(near, false);
        Assert.Empty(rec.played);
        Assert.True(manager.spinaczItem.allowInputHint);

        // A negative position locks the paperclip.
        AdventureManager.Instance.SetVariable(30137, -1);
        // One second after the variable changes, dragging to socket 3 plays nothing.
        UnityHost.Seconds(1f);
        Stage.Pointer(Sockets[1], true);
        Hold(Sockets[2], 1f);
        Stage.Pointer(Sockets[2], false);
        Assert.Empty(rec.played);
    }
}
