using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The clock room (Zegar): the clock puzzle and the worker ant.
/// </summary>
public class ZegarTests
{
    static readonly string[] Paths =
    {
        "scierzka_0_1", "scierzka_1_2", "scierzka_2_3", "scierzka_3_6", "scierzka_3_7", "scierzka_4_1",
        "scierzka_4_2", "scierzka_6_5", "scierzka_6_8", "scierzka_7_4", "scierzka_7_6",
    };

    static AdventureManager Vars { get { return AdventureManager.Instance; } }

    /// <summary>An object with component T and an Animation holding the named clips, one second each.</summary>
    static T Animated<T>(string name, params string[] clips) where T : Component
    {
        GameObject go = new GameObject(name);
        Animation animation = go.AddComponent<Animation>();
        foreach (string clip in clips)
            animation.AddClip(new AnimationClip(clip, 1f), clip);
        return go.AddComponent<T>();
    }

    static SoundPlayer Sound(string name)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<AudioSource>().clip = new AudioClip(name, 10f);
        return go.AddComponent<SoundPlayer>();
    }

    static GameObject Shown(string name)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<Renderer>();
        return go;
    }

    static bool Playing(Component c, string clip)
    {
        return c.GetComponent<Animation>().IsPlaying(clip);
    }

    /// <summary>The clock room as its scene file holds it: the scene, its cutscenes, a locking ant, the clock and its parts.</summary>
    static ZegarScene BuildRoom()
    {
        ZegarScene scene = new GameObject("Zegar").AddComponent<ZegarScene>();
        scene.location = Location.Zegar;
        new GameObject("Cutscenes").AddComponent<CutsceneManager>();
        LockingAntNPC guard = Shown("LockingAnt").AddComponent<LockingAntNPC>();
        guard.CorkAtAnt = new GameObject("LockingAntCork");
        guard.StalkAtAnt = new GameObject("LockingAntStalk");
        guard.MeshAnimations = Animated<AntMeshAnimations>("LockingAntMesh", "Idle", "Chod");
        scene.LockingAnts = new ZegarAnt[] { guard };
        Clock clock = new GameObject("Clock").AddComponent<Clock>();
        clock.Scene = scene;
        scene.Clock = clock;
        clock.Door = Animated<DoorAnimations>("Door", "OtwarcieDrzwi").gameObject;
        clock.Wheel = Stage.Clickable("Wheel", new Vector3(2f, 0f, 0f)).gameObject.AddComponent<ClockWheel>();
        clock.Wheel.gestureType = GestureType.Swipe;
        clock.Wheel.successVariable = "Zegar_Kolo";
        clock.Cuckoo = Animated<CuckooNPC>("Cuckoo", "Wylot");
        clock.Pendulum = Animated<WahadloAnimation>("Pendulum", "Wachadlo");
        clock.m_LeftCone = Animated<ConeAnimations>("LeftCone", "UwolnienieSzyszki1", "RuchSzyszki1");
        clock.m_RightCone = Animated<ConeAnimations>("RightCone", "UwolnienieSzyszki2", "RuchSzyszki2");
        clock.TickingSound = Sound("Tick");
        clock.TimeSetSound = Sound("TimeSet");
        return scene;
    }

    /// <summary>The worker ant with its path and body animations, carried models and the needles.</summary>
    static WorkingAntNPC BuildAnt(ZegarScene scene)
    {
        WorkingAntNPC ant = Shown("Ant").AddComponent<WorkingAntNPC>();
        ant.gameObject.AddComponent<BoxCollider>();
        ant.Scene = scene;
        ant.Zegar = scene.Clock;
        ant.TuptSound = Sound("Tupt");
        ant.QuarrelSound = Sound("Quarrel");
        ant.MeshAnimations = Animated<AntMeshAnimations>("AntMesh", "Idle", "Chod");
        ant.PositionAnimations = Animated<WorkingAntPositionAnimations>("AntPath", Paths);
        ant.PositionAnimations.Parent = ant;
        ant.RotationLayer = new GameObject("Rotation");
        ant.CorkAtAnt = new GameObject("CorkAtAnt");
        ant.StalkAtAnt = new GameObject("StalkAtAnt");
        ant.CorkAtBranch = new GameObject("CorkAtBranch");
        ant.CorkAtHole = new GameObject("CorkAtHole");
        ant.CorkAtHole.SetActive(false);
        ant.CorkAtHoleCollider = new GameObject("CorkAtHoleCollider");
        ant.CorkAtHoleCollider.AddComponent<BoxCollider>().enabled = false;
        ant.StalksAtScene = new GameObject[4];
        for (int i = 0; i < 4; i++)
            ant.StalksAtScene[i] = Shown("Igla" + (i + 1)).AddComponent<AdventureItem>().gameObject;
        return ant;
    }

    /// <summary>Builds the clock room with the worker ant into the scene begun, and enters it.</summary>
    static WorkingAntNPC Enter()
    {
        WorkingAntNPC ant = BuildAnt(BuildRoom());
        UnityHost.EndScene();
        UnityHost.Frame();
        return ant;
    }

    /// <summary>Plays a room cutscene whose steps at 0 s call the worker ant's method with each number.</summary>
    static void Encounter(WorkingAntNPC ant, string method, params int[] which)
    {
        Stage.Play(System.Array.ConvertAll(which, w => new Cutscene.Step { target = ant, method = method, intParam = w }));
    }

    static void Swipe(Vector3 at, float dx)
    {
        Vector3 to = at + new Vector3(dx, 0f, 0f);
        Stage.Pointer(at, true);
        Stage.Pointer(to, true);
        Stage.Pointer(to, false);
    }

    static bool Visible(Component c)
    {
        return c.GetComponent<Renderer>().enabled;
    }

    static int Byte(int variable, int index)
    {
        return (Vars.GetVariable(variable) >> (8 * index)) & 0xff;
    }

    [Fact]
    public void ConesStartTheClockAndSevenOclockOpensTheCuckooDoor()
    {
        Stage.Begin();
        ZegarScene scene = BuildRoom();
        Clock clock = scene.Clock;
        WorkingAntNPC ant = BuildAnt(scene);
        UnityHost.EndScene();
        UnityHost.Frame();
        string achievement = string.Format(PlatformConstants.ACHIEVEMENT_TEMPLATE, 4);

        // Seven o'clock set while the clock stands opens nothing.
        Vector3 wheel = clock.Wheel.transform.position;
        for (int i = 0; i < 7; i++)
            Swipe(wheel, 1f);
        Assert.Equal(0, Vars.GetVariable(30265));

        // The left cone's cutscene, then the right cone freed by the worker ant.
        Stage.Play(new Cutscene.Step { target = clock, method = "OnLeftConeReleased" },
            new Cutscene.Step { target = clock.m_LeftCone, method = "PlayClip", stringParam = "UwolnienieSzyszki1" });
        UnityHost.Seconds(1.1f);
        Assert.False(Playing(clock.Pendulum, "Wachadlo"));
        Assert.False(clock.TickingSound.IsPlaying);

        Encounter(ant, "OnStalkEncountered", 3);
        UnityHost.Seconds(1.1f);
        Assert.True(Playing(clock.Pendulum, "Wachadlo"));
        Assert.True(clock.TickingSound.IsPlaying);
        Assert.Equal(1, Vars.GetVariable(30265));
        Assert.True(Playing(clock.Door.transform, "OtwarcieDrzwi"));
        Assert.Equal(0, Vars.GetVariable(achievement));

        // The door's clip lets the cuckoo out; the right cone's swing hands over to the left one.
        UnityHost.Seconds(1f);
        Assert.True(Playing(clock.Cuckoo, "Wylot"));
        Assert.True(Playing(clock.m_LeftCone, "RuchSzyszki1"));
        Assert.True(Playing(clock.Pendulum, "Wachadlo"));

        // Setting seven again on the running clock gives the achievement.
        Swipe(wheel, -1f);
        Assert.False(clock.TimeSetSound.IsPlaying);
        Swipe(wheel, 1f);
        Assert.True(clock.TimeSetSound.IsPlaying);
        Assert.Equal(1, Vars.GetVariable(achievement));
    }

    /// <summary>Entry rebuilds the clock from the cone states 1663/1664 (7 = released) and the door flag 30265.</summary>
    [Theory]
    [InlineData(7, 0, 0)]
    [InlineData(0, 7, 0)]
    [InlineData(7, 7, 1)]
    public void EntryRestoresTheClock(int left, int right, int door)
    {
        Stage.Begin();
        Vars.SetVariable(1663, left);
        Vars.SetVariable(1664, right);
        Vars.SetVariable(30265, door);
        Clock clock = BuildRoom().Clock;
        UnityHost.EndScene();
        UnityHost.Frame();

        bool running = left == 7 && right == 7;
        Assert.Equal(running, Playing(clock.Pendulum, "Wachadlo"));
        Assert.Equal(running, clock.TickingSound.IsPlaying);
        Assert.Equal(door == 1, Playing(clock.Door.transform, "OtwarcieDrzwi"));
        Assert.Equal(left == 7, clock.IsLeftConeReleased());
        Assert.Equal(right == 7, clock.IsRightConeReleased());

        // A cuckoo that already left stays on its branch when the door opens again.
        UnityHost.Seconds(1.1f);
        Assert.False(Playing(clock.Cuckoo, "Wylot"));
        Assert.Equal(door, Vars.GetVariable(30265));
    }

    [Fact]
    public void WorkerAntCarriesANeedleHomeAndResumesFromItsSave()
    {
        Stage.Begin();
        ZegarScene scene = BuildRoom();
        WorkingAntNPC ant = BuildAnt(scene);
        UnityHost.EndScene();
        UnityHost.Frame();
        UnityHost.Seconds(3f);
        Assert.False(Visible(ant));
        Assert.False(ant.PositionAnimations.GetComponent<Animation>().isPlaying);

        // The cork's cutscene lets the ant out after a short break.
        Vars.SetVariable(1606, 4);
        Encounter(ant, "OnCorkReleased", 0);
        UnityHost.Seconds(2.05f);
        Assert.True(Visible(ant));
        Assert.True(Playing(ant.MeshAnimations, "Chod"));
        Assert.True(Playing(ant.PositionAnimations, "scierzka_0_1"));
        Assert.Equal(1, Byte(30269, 2));

        // The first needle lies on path 2-3: the ant takes it, passes the next one by and walks on
        // round 3-7, 7-4, 4-1 into the hole.
        Assert.True(UnityHost.RunUntil(() => Playing(ant.PositionAnimations, "scierzka_2_3"), 600));
        Encounter(ant, "OnStalkEncountered", 0, 1);
        Assert.Equal(0, Vars.GetVariable(1614));
        Assert.True(ant.StalksAtScene[1].activeSelf);
        Assert.Equal(3, Vars.GetVariable(1613));
        Assert.False(ant.StalksAtScene[0].activeSelf);
        Assert.True(ant.StalkAtAnt.activeSelf);
        Assert.Equal((int)WorkingAntNPC.AntStuff.STALK, Byte(30269, 1));
        Assert.True(UnityHost.RunUntil(() => Playing(ant.PositionAnimations, "scierzka_4_1"), 600));
        Assert.True(UnityHost.RunUntil(() => !Visible(ant), 600));
        Assert.False(ant.StalkAtAnt.activeSelf);
        Assert.Equal(1, Byte(30269, 0));
        Assert.Equal(0, Byte(30269, 1));

        // Out again after the break; saved while walking.
        Assert.True(UnityHost.RunUntil(() => Visible(ant), 200));
        UnityHost.Seconds(0.2f);
        MemoryStream save = new MemoryStream();
        ant.Write(new GameBinaryWriter(save));
        int path = Byte(30269, 2);
        Assert.NotEqual(0, path);

        // The room loaded again: the save is read before entry, the variables keep the progress.
        UnityHost.Reset();
        UnityHost.BeginScene();
        ant = BuildAnt(BuildRoom());
        UnityHost.EndScene();
        save.Position = 0;
        ant.Read(new GameBinaryReader(save));
        Assert.Equal(save.Length, save.Position);
        UnityHost.Frame();
        Assert.True(Visible(ant));
        Assert.True(Playing(ant.PositionAnimations, Paths[path - 1]));
        Assert.True(Playing(ant.MeshAnimations, "Chod"));
        Assert.False(Visible(ant.StalksAtScene[0].transform));
        Assert.True(Visible(ant.StalksAtScene[1].transform));
    }

    /// <summary>Saved while she carries the first needle: back in the hole she has one needle home, not two.</summary>
    [Fact]
    public void NeedleCarriedWhenSavedIsCountedOnceAtTheHole()
    {
        Stage.Begin();
        Vars.SetVariable(1606, 4);
        Vars.SetVariable("Igla1_Zegar", 3);
        Vars.SetVariable(30269, (int)WorkingAntNPC.AntStuff.STALK << 8 | 6 << 16);   // on path 4-1
        WorkingAntNPC ant = Enter();
        Assert.True(ant.StalkAtAnt.activeSelf);
        Assert.True(UnityHost.RunUntil(() => !Visible(ant), 600));
        Assert.False(ant.StalkAtAnt.activeSelf);
        Assert.Equal(1, Byte(30269, 0));
    }

    /// <summary>
    /// With three needles home: a needle met elsewhere turns the ant round with its collider off, the
    /// fourth frees the right cone, and with all four home the cork ends the ant's work.
    /// </summary>
    [Fact]
    public void WorkerAntTurnsAtNeedlesFreesTheConeAndEndsWithTheCork()
    {
        Stage.Begin();
        for (int i = 1; i <= 3; i++)
            Vars.SetVariable("Igla" + i + "_Zegar", 3);
        Vars.SetVariable(1606, 4);
        ZegarScene scene = BuildRoom();
        WorkingAntNPC ant = BuildAnt(scene);
        Collider body = ant.GetComponent<Collider>();
        UnityHost.EndScene();
        UnityHost.Frame();
        Assert.False(Visible(ant.StalksAtScene[2].transform));

        Assert.True(UnityHost.RunUntil(() => Playing(ant.PositionAnimations, "scierzka_3_6"), 600));
        UnityHost.Seconds(0.2f);
        Encounter(ant, "OnStalkEncountered", 3);
        Assert.Equal(3, Vars.GetVariable(1616));
        Assert.True(scene.Clock.IsRightConeReleased());
        Assert.True(Playing(scene.Clock.m_RightCone, "UwolnienieSzyszki2"));
        Assert.False(body.enabled);
        UnityHost.Seconds(2.5f);
        Assert.False(body.enabled);
        UnityHost.Seconds(1f);
        Assert.True(body.enabled);
        Assert.True(UnityHost.RunUntil(() => !Visible(ant), 600));
        Assert.Equal(4, Byte(30269, 0));

        // All needles home: the next round leads along 6-8 past the cork.
        Assert.True(UnityHost.RunUntil(() => Playing(ant.PositionAnimations, "scierzka_6_8"), 600));
        Encounter(ant, "OnCorkEncountered", 5);
        Assert.True(ant.CorkAtAnt.activeSelf);
        Assert.False(ant.CorkAtBranch.activeSelf);
        Assert.True(ant.CorkAtHoleCollider.GetComponent<Collider>().enabled);
        Assert.Equal(4, Vars.GetVariable(1607));
        Assert.Equal(1, Vars.GetVariable(1608));
        Assert.Equal((int)WorkingAntNPC.AntStuff.CORK, Byte(30269, 1));

        Assert.True(UnityHost.RunUntil(() => !Visible(ant), 1200));
        Assert.True(ant.CorkAtHole.activeSelf);
        Assert.False(ant.CorkAtAnt.activeSelf);
        Assert.Equal(12, Vars.GetVariable(1607));
        UnityHost.Seconds(5f);
        Assert.False(Visible(ant));
    }

    [Fact]
    public void CorkPutInTheHoleIsThereAgainOnReentry()
    {
        Stage.Begin();
        for (int i = 1; i <= 4; i++)
            Vars.SetVariable("Igla" + i + "_Zegar", 3);
        WorkingAntNPC ant = Enter();
        Encounter(ant, "OnCorkEncountered", 5, 6);
        Assert.True(ant.CorkAtHole.activeSelf);

        UnityHost.Reset();
        UnityHost.BeginScene();
        ant = Enter();
        Assert.False(ant.CorkAtBranch.activeSelf);
        Assert.True(ant.CorkAtHole.activeSelf);
        Assert.True(ant.CorkAtHoleCollider.GetComponent<Collider>().enabled);
    }

    /// <summary>The last needle frees the right cone for good: with the left one free the clock ticks again on re-entry.</summary>
    [Fact]
    public void RightConeFreedByTheWorkerAntStaysFreeOnReentry()
    {
        Stage.Begin();
        Vars.SetVariable(1663, 7);
        Encounter(Enter(), "OnStalkEncountered", 3);

        UnityHost.Reset();
        UnityHost.BeginScene();
        Clock clock = Enter().Zegar;
        Assert.True(clock.IsRightConeReleased());
        Assert.True(Playing(clock.Pendulum, "Wachadlo"));
        Assert.True(clock.TickingSound.IsPlaying);
    }

    [Fact]
    public void LockingAntIsAnnoyedWhileTheWorkerAntTurnsBackInFrontOfIt()
    {
        Stage.Begin();
        WorkingAntNPC ant = Enter();
        ZegarAnt guard = ant.Scene.LockingAnts[0];
        Encounter(ant, "OnLockingAntEncountered", 0);
        Assert.Equal(LockingAntState.ANNOYED, guard.AntState);
        Assert.True(ant.QuarrelSound.IsPlaying);
        UnityHost.Seconds(2.1f);
        Assert.Equal(LockingAntState.LOCK, guard.AntState);
    }
}
