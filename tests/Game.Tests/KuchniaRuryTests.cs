/*
 * Tests the kitchen tap piece, the rope hook and the pipes controller by building each room in
 * code and recording which cutscenes start. Rec sits beside the CutsceneManager, and Cut registers
 * each cutscene with a first step that calls Rec.Played with its id, so rec.played lists ids in
 * start order. Kitchen and Rury seed a saved AdventureManager variable, build the objects,
 * register cutscene data, then end the scene setup and step a frame; Rury also waits until the
 * scene can play cutscenes. Pointer helpers press, drag and release in world space. The tests then
 * check positions, saved variables and the recorded ids.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The kitchen tap piece (KuchniaKurek), the rope hook (LinaHak) and the pipes controller
/// (RuryScene, ControllerRury).
/// </summary>
public class KuchniaRuryTests
{
    /// <summary>Cutscene data stand-in: records which cutscenes started.</summary>
    public class Rec : MonoBehaviour
    {
        public List<int> played = new List<int>();
        /// <summary>
        /// Gets the step's intParam as id; Cut sets it to the cutscene's own id.
        /// </summary>
        public void Played(string s, int id) { played.Add(id); }
    }

    static Cutscene.Step Step(MonoBehaviour target, string method, int p, float time)
    {
        return new Cutscene.Step { target = target, method = method, intParam = p, time = time };
    }

    /// <summary>Registers cutscene id, recorded as it starts, with extra steps.</summary>
    static void Cut(CutsceneManager cm, Rec rec, int id, float length, params Cutscene.Step[] steps)
    {
        // The recording step is prepended at time 0, so an id is logged before the cutscene's
        // other steps. Zero-length cutscenes do nothing but log.
        cm.cutscenes.Add(new Cutscene { id = id, length = length, steps = new[] { Step(rec, "Played", id, 0f) }.Concat(steps).ToArray() });
    }

    static Transform Point(string name, Vector3 position)
    {
        GameObject go = new GameObject(name);
        go.transform.position = position;
        return go.transform;
    }

    static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f)
    {
        // Passes when the distance between the vectors is under the tolerance; on failure the
        // message shows both vectors.
        Assert.True((expected - actual).magnitude < tolerance, "expected " + expected + " got " + actual);
    }

    // ---------------------------------------------------------------- Kuchnia

    static readonly Vector3 Socket0 = new Vector3(-2f, 0f, 0f), Socket1 = new Vector3(2f, 0f, 0f);

    /// <summary>The kitchen room: the tap piece with its two sockets, return path and drag-start cutscene 163.</summary>
    static KuchniaKurek Kitchen(int savedSocket, out Rec rec, out GameObject dragHint)
    {
        Stage.Begin();
        // Variable 30197 holds the socket index: the tests read 0 after a snap to Socket0 and 1
        // while the piece stays in Socket1.
        AdventureManager.Instance.SetVariable(30197, savedSocket);
        UnityHost.AddResource("4/kurek_mocowanie", new AudioClip("kurek_mocowanie", 1f));
        CutsceneManager cm = new GameObject("Cutscenes").AddComponent<CutsceneManager>();
        rec = cm.gameObject.AddComponent<Rec>();
        new GameObject("Cursor").AddComponent<CursorScript>();

        AdventureScene scene = new GameObject("Scene").AddComponent<AdventureScene>();
        scene.location = Location.Kuchnia;
        // The GUI parts the piece reaches: the input switch and the hint manager.
        GameObject gui = new GameObject("Gui");
        gui.SetActive(false);
        scene.gameUI = gui.AddComponent<SuperGui>();
        scene.gameUI.InputBlocker = gui.AddComponent<BoxCollider>();
        scene.gameUI.backPack = gui.AddComponent<GuiBackpack>();
        gui.AddComponent<BroadcastCollider>();
        scene.gameUI.backPack.button = gui.AddComponent<ButtonBase>();
        scene.gameUI.hintManager = new GameObject("Hints").AddComponent<GuiHintManager>();
        dragHint = scene.gameUI.hintManager.dragHint = new GameObject("DragHint");
        dragHint.SetActive(false);

        BroadcastCollider piece = Stage.Clickable("Kurek", Vector3.zero);
        piece.gameObject.AddComponent<Renderer>();
        KuchniaKurek kurek = piece.gameObject.AddComponent<KuchniaKurek>();
        kurek.advScene = scene;
        kurek.positionSocket = new[] { Point("Socket0", Socket0), Point("Socket1", Socket1) };
        // Only socket 1 is turned, 90 degrees about z, and the first test checks that the piece
        // takes this rotation when it starts there.
        kurek.positionSocket[1].rotation = Quaternion.Euler(0f, 0f, 90f);
        kurek.lookAt = new GameObject("Head").AddComponent<NPCHeadController>();
        kurek.renderQueue = piece.gameObject.AddComponent<MaterialRenderQueue>();
        kurek.pathMover = piece.gameObject.AddComponent<CurvePathMover>();
        kurek.path = new GameObject("Path").AddComponent<CurvePaths>();
        kurek.path.waypoints = new[] { new GameObject("W0").AddComponent<CurveWaypoint>(), new GameObject("W1").AddComponent<CurveWaypoint>() };
        // The grab animation allows dragging a moment after it starts.
        Cut(cm, rec, 163, 0.5f, Step(kurek, "CanDragg", 1, 0.2f));
        // These only log their start. The tests see 164 after a snap to socket 0 and 166 when the
        // piece settles in socket 1.
        foreach (int id in new[] { 164, 165, 166 })
            Cut(cm, rec, id, 0f);
        UnityHost.EndScene();
        // Tests read the piece's position right after this frame.
        UnityHost.Frame();
        return kurek;
    }

    static bool SoundPlaying(string name)
    {
        // FindObjectsOfType returns active sources only. A match needs a source that is playing a
        // clip with this name.
        return Object.FindObjectsOfType(typeof(AudioSource)).Cast<AudioSource>().Any(s => s.isPlaying && s.clip != null && s.clip.name == name);
    }

    /// <summary>Presses on the piece, waits for the drag to be allowed and pulls it to a point.</summary>
    static void Pull(KuchniaKurek kurek, Vector3 to)
    {
        // The 0.3 s wait outlasts the CanDragg step at 0.2 s in cutscene 163. Twenty moves then
        // drag the pointer evenly to the target. The pointer stays down, so callers release it
        // themselves.
        Vector3 from = kurek.transform.position;
        Stage.Pointer(from, true);
        UnityHost.Seconds(0.3f);
        for (int i = 1; i <= 20; i++)
            Stage.Pointer(Vector3.Lerp(from, to, i / 20f), true);
        UnityHost.Seconds(0.3f);
    }

    [Fact]
    public void KitchenTap_DraggedToSocketOrFlownBack()
    {
        // Saved socket 1 puts the piece at Socket1 with the 90 degree turn.
        KuchniaKurek kurek = Kitchen(1, out Rec rec, out _);
        Near(Socket1, kurek.transform.position);
        Assert.True(Quaternion.Euler(0f, 0f, 90f) == kurek.transform.rotation);

        // Dragged onto the other socket: it snaps there and the choice is kept.
        Pull(kurek, Socket0);
        // During the drag the material's render queue is 600 and IsMoving is true.
        Assert.Equal(600, kurek.GetComponent<Renderer>().material.renderQueue);
        Assert.True(kurek.IsMoving);
        // Released on Socket0, it snaps there, saves 0, logs 163 and then 164, and plays the mount
        // sound.
        Stage.Pointer(Socket0, false);
        Near(Socket0, kurek.transform.position);
        Assert.Equal(0, AdventureManager.Instance.GetVariable(30197));
        Assert.Equal(new[] { 163, 164 }, rec.played);
        Assert.True(SoundPlaying("kurek_mocowanie"));

        // Released away from both sockets: it flies back to the socket it left, with cutscenes held off.
        UnityHost.Frame();
        Vector3 away = new Vector3(0f, 2f, 0f);
        Pull(kurek, away);
        Stage.Pointer(away, false);
        // During the return flight AllowCutscene is false, and it must come back within 600
        // frames.
        Assert.False(AdventureScene.Instance.AllowCutscene);
        Assert.True(UnityHost.RunUntil(() => AdventureScene.Instance.AllowCutscene, 600));
        UnityHost.Frame();
        Near(Socket0, kurek.transform.position);
        Assert.Equal(0, AdventureManager.Instance.GetVariable(30197));
        // The failed drag logs 163 and 164 again, even though the piece only returned to socket 0.
        Assert.Equal(new[] { 163, 164, 163, 164 }, rec.played);
    }

    [Fact]
    public void KitchenTap_PullBeforeDragAllowed_StaysAndQueuesSocketCutsceneWithHint()
    {
        KuchniaKurek kurek = Kitchen(1, out Rec rec, out GameObject hint);
        // Pulled and released while the grab cutscene has not allowed dragging yet.
        Stage.Pointer(Socket1, true);
        Stage.Pointer(Socket1 + Vector3.left, true);
        Stage.Pointer(Socket1 + Vector3.left, false);
        Near(Socket1, kurek.transform.position);
        Assert.True(hint.activeSelf);
        Assert.Equal(new[] { 163 }, rec.played);
        // Socket 1's cutscene waits for the grab cutscene to end.
        UnityHost.Seconds(0.6f);
        // 0.6 s is past the 0.5 s length of 163, so 166 follows it and the saved socket stays 1.
        Assert.Equal(new[] { 163, 166 }, rec.played);
        Assert.Equal(1, AdventureManager.Instance.GetVariable(30197));
    }

    // ---------------------------------------------------------------- Rury

    static readonly Vector3 Ledge0 = new Vector3(0f, -2f, 0f), Ledge1 = new Vector3(3f, 1f, 0f), Ledge2 = new Vector3(-3f, 3f, 0f);

    /// <summary>
    /// The pipes room: three ledges (walk surfaces, controller positions 0-2) joined by ladder 0 between 0 and 1,
    /// the heroine on her saved ledge with her scripted animator states, the rope and the firefly.
    /// </summary>
    static RuryScene Rury(int position, int ladder, out ControllerRury ctrl, out LinaHak rope, out Rec rec)
    {
        Stage.Begin();
        // Variable 30406 is her saved position. The rope test waits for it to become 10 and checks
        // that Violett_Position agrees.
        AdventureManager.Instance.SetVariable(30406, position);
        CutsceneManager cm = new GameObject("Cutscenes").AddComponent<CutsceneManager>();
        rec = cm.gameObject.AddComponent<Rec>();

        GameObject hero = new GameObject("Violett");
        hero.transform.position = Ledge0;
        NPCController walker = hero.AddComponent<NPCController>();
        Animator animator = hero.AddComponent<Animator>();
        // The CustomAnimation integer drives the transitions: 73 starts the ladder, 74 turns on
        // it, 1 returns to idle, and 71 or 72 jump. Turn, at 360 degrees per second for 0.5 s,
        // turns her 180 degrees. Ladder moves her 3 units per second along local z.
        int custom = Animator.StringToHash("CustomAnimation");
        animator.AddState("Idle", "idle", 1f);
        animator.AddState("Ladder", "ladderHorizontal", 1f).velocity = new Vector3(0f, 0f, 3f);
        animator.AddState("Turn", "180", 0.5f).angularVelocity = new Vector3(0f, 360f, 0f);
        animator.AddState("Jump", "Skok", 1f).velocity = new Vector3(0f, 0f, 2f);
        animator.AddTransition("Idle", "Ladder", 0f, a => a.GetInteger(custom) == 73);
        animator.AddTransition("Ladder", "Turn", 0f, a => a.GetInteger(custom) == 74);
        animator.AddTransition("Ladder", "Idle", 0f, a => a.GetInteger(custom) == 1);
        animator.AddTransition("Idle", "Jump", 0f, a => a.GetInteger(custom) == 71 || a.GetInteger(custom) == 72);
        // Turn goes back to Ladder and Jump back to Idle once their normalizedTime reaches 1.
        foreach (string timed in new[] { "Turn", "Jump" })
            animator.AddTransition(timed, timed == "Turn" ? "Ladder" : "Idle", 0f, a => a.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f);
        ctrl = hero.AddComponent<ControllerRury>();
        ctrl.ladderPosition = ladder;
        // Twelve layers, each with an empty moves array.
        ctrl.activeLayers = Enumerable.Range(0, 12).Select(i => new ControllerRury.ActiveLayers { moves = new int[0] }).ToArray();
        // Ladder 0 links ledges 0 and 1 both ways: entry 0 runs from Ledge0 to Ledge1 with target
        // 1, and entry 1 is the reverse.
        ctrl.point = new[]
        {
            new ControllerRury.LadderPoint { start = Point("L0", Ledge0), end = Point("L1", Ledge1), target = 1, reversed = 1 },
            new ControllerRury.LadderPoint { start = Point("L1", Ledge1), end = Point("L0", Ledge0), target = 0, reversed = 0 },
        };

        RuryScene scene = new GameObject("Scene").AddComponent<RuryScene>();
        scene.location = Location.Rury;
        scene.controller = ctrl;
        scene.hero = hero.AddComponent<AdventureNPC>();
        // Surface index equals controller position 0-2, and colliderList keeps that order. The one
        // under-surface lies below ledge 0 at (0.6, -4).
        scene.surfaces = new[] { Stage.Clickable("Ledge0", Ledge0), Stage.Clickable("Ledge1", Ledge1), Stage.Clickable("Ledge2", Ledge2) };
        scene.underSurfaces = new[] { Stage.Clickable("Under", new Vector3(0.6f, -4f, 0f)) };
        ctrl.colliderList = scene.surfaces.Select(s => s.collider).ToList();
        // The firefly starts far away at (5, 5). The pipes test checks that it sits on her once
        // setup is done.
        scene.follower = Point("Firefly", new Vector3(5f, 5f, 0f)).gameObject.AddComponent<SwietlikTheFollower>();
        scene.follower.target = hero.transform;

        BroadcastCollider lina = Stage.Clickable("Lina", new Vector3(5f, 2f, 0f));
        Animation clips = lina.gameObject.AddComponent<Animation>();
        foreach (string clip in new[] { "ProstaLina", "BujanieLinyStrong", "Rozwijanie" })
            clips.AddClip(new AnimationClip(clip, 1f) { wrapMode = WrapMode.Loop }, clip);
        rope = ctrl.rope = lina.gameObject.AddComponent<LinaHak>();
        // The swipe result goes into variable Lina_Swipe: the theory expects 1 for right and 0 for
        // left.
        rope.gestureType = GestureType.Swipe;
        rope.successVariable = "Lina_Swipe";
        rope.controller = ctrl;
        rope.leftItem = new GameObject("Left").AddComponent<AdventureItem>();
        rope.rightItem = new GameObject("Right").AddComponent<AdventureItem>();

        // Cutscene data: the heroine's push in 35/36 moves the rope; the catch cutscenes grab it;
        // the ladder cutscene of ladder 0 climbs her.
        foreach (int id in new[] { 35, 36 })
            Cut(cm, rec, id, 0f, Step(rope, "RopeForceMove", 0, 0f));
        foreach (int id in new[] { 37, 38 })
            Cut(cm, rec, id, 0f, Step(rope, "CatchRope", 0, 0f));
        Cut(cm, rec, 41, 0f, Step(ctrl, "SetPath", 0, 0f));
        // Ids 19-30, 39-40, 42-64 and 99 only log their start, so whichever of them plays shows up
        // in rec.played.
        foreach (int id in Enumerable.Range(19, 12).Concat(Enumerable.Range(39, 2)).Concat(Enumerable.Range(42, 23)).Concat(new[] { 99 }))
            Cut(cm, rec, id, 0f);
        UnityHost.EndScene();
        UnityHost.Frame();
        // Up to 60 frames for the scene to accept cutscenes before the test starts.
        Assert.True(UnityHost.RunUntil(() => scene.CanPlayCutscene, 60));
        return scene;
    }

    /// <summary>
    /// Press, horizontal move by dx and release all happen with no frame in between.
    /// </summary>
    static void Swipe(Component on, float dx)
    {
        Vector3 at = on.transform.position;
        Stage.Pointer(at, true);
        Stage.Pointer(at + new Vector3(dx, 0f, 0f), true);
        Stage.Pointer(at + new Vector3(dx, 0f, 0f), false);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(0)]
    public void RopeHook_SwipeSwingsByDirectionInSuccessVariable(int right)
    {
        // Position 9 with ladder 10. Left item hidden and the swing clip at zero weight are the
        // starting state.
        Rury(9, 10, out _, out LinaHak rope, out Rec rec);
        Assert.False(rope.leftItem.gameObject.activeSelf);
        AnimationState swing = rope.animation["BujanieLinyStrong"], idle = rope.animation["ProstaLina"];
        Assert.Equal(0f, swing.weight);

        // Either direction saves Lina_Swipe and plays cutscene 35. By 0.35 s the rope's direction
        // matches the swipe. By 0.85 s the swing weight is above 0.1, and idle holds the rest of
        // the weight to 4 decimals.
        Swipe(rope, right == 1 ? 0.5f : -0.5f);
        Assert.Equal(right, AdventureManager.Instance.GetVariable("Lina_Swipe"));
        Assert.Equal(35, rec.played.Last());
        UnityHost.Seconds(0.35f);
        Assert.Equal((LinaHak.LinaDir)right, rope.LinaDirection);
        UnityHost.Seconds(0.5f);
        Assert.True(swing.weight > 0.1f);
        Assert.Equal(1f - swing.weight, idle.weight, 4);
    }

    [Fact]
    public void Rope_FullSwingTowardHerLedgeCatchesAndFliesHerAcross()
    {
        Rury(9, 10, out ControllerRury ctrl, out LinaHak rope, out Rec rec);
        // Up to 20 swipes, each made while the rope swings Right, until catch cutscene 37 is
        // logged.
        for (int i = 0; i < 20 && !rec.played.Contains(37); i++)
        {
            UnityHost.RunUntil(() => rope.LinaDirection == LinaHak.LinaDir.Right);
            Swipe(rope, 0.5f);
            UnityHost.Seconds(0.5f);
        }
        Assert.Contains(37, rec.played);
        // She lands at position 10, the ladderPosition Rury was given, within 600 frames. The last
        // two ids logged are 29 then 39, and on the next frame the rope swings almost at full
        // weight.
        Assert.True(UnityHost.RunUntil(() => AdventureManager.Instance.GetVariable(30406) == 10, 600));
        Assert.Equal(10, ctrl.Violett_Position);
        UnityHost.Frame();
        Assert.Equal(new[] { 29, 39 }, rec.played.Skip(rec.played.Count - 2));
        UnityHost.Frame();
        Assert.True(rope.animation["BujanieLinyStrong"].weight > 0.9f);
    }

    [Fact]
    public void PipesController_WalksClimbsOrRefusesByLedge()
    {
        // Start at position 0 on ladder 0: only cutscene 19 is logged, and the firefly is already
        // on her.
        RuryScene scene = Rury(0, 0, out ControllerRury ctrl, out _, out Rec rec);
        Transform hero = ctrl.transform;
        Assert.Equal(new[] { 19 }, rec.played);
        Assert.Equal(hero.position, scene.follower.transform.position);

        // On her own ledge a click walks her to the point.
        Stage.Click(Ledge0 + new Vector3(0.3f, 0f, 0f));
        Assert.True(UnityHost.RunUntil(() => ctrl.npcController.state == PathState.Idle, 120));
        Assert.Equal(0.3f, hero.position.x, 3);
        // Below it, she walks above the clicked point at her own height.
        UnityHost.RunUntil(() => scene.CanPlayCutscene, 60);
        // A click on the under-surface brings her to x 0.6 at ledge 0's height and z -0.5. Each
        // walk logs 19 again.
        Stage.Click(new Vector3(0.6f, -4f, 0f));
        Assert.True(UnityHost.RunUntil(() => ctrl.npcController.state == PathState.Idle, 120));
        Near(new Vector3(0.6f, Ledge0.y, -0.5f), hero.position);
        UnityHost.Frame();
        Assert.Equal(new[] { 19, 19, 19 }, rec.played);
        UnityHost.RunUntil(() => scene.CanPlayCutscene, 60);

        // Another ledge on her ladder plays its ladder cutscene, whose data climbs her up.
        Stage.Click(Ledge1);
        Assert.Equal(41, rec.played.Last());
        Assert.NotEqual(PathState.Moving, ctrl.npcController.state);
        Assert.True(UnityHost.RunUntil(() => !ctrl.IsMoving, 300));
        Assert.Equal(1, ctrl.Violett_Position);
        UnityHost.Frame();
        Near(Ledge1, new Vector3(hero.position.x, hero.position.y, 0f), 0.1f);
        Assert.Equal(20, rec.played.Last());

        // A ledge not on her ladder: NoNo.
        UnityHost.RunUntil(() => scene.CanPlayCutscene, 60);
        // Ledge 2 is on no ladder of hers, so only 99 plays.
        Stage.Click(Ledge2);
        Assert.Equal(99, rec.played.Last());
    }

    [Fact]
    public void Pipes_ClicksMidClimb_OwnTargetIgnoredOtherLedgeTurnsHerBack()
    {
        Rury(0, 0, out ControllerRury ctrl, out _, out Rec rec);
        Transform hero = ctrl.transform;
        // 0.3 s into the climb she is more than 0.1 above ledge 0.
        Stage.Click(Ledge1);
        UnityHost.Seconds(0.3f);
        Assert.True(ctrl.IsMoving && hero.position.y > Ledge0.y + 0.1f);

        // Clicking her own target mid-climb starts no walk. Clicking ledge 0 turns her back: she
        // ends at position 0 at ledge 0's height, with 19, 41, 19 logged.
        Stage.Click(Ledge1);
        Assert.NotEqual(PathState.Moving, ctrl.npcController.state);
        Stage.Click(Ledge0);
        Assert.True(UnityHost.RunUntil(() => !ctrl.IsMoving, 300));
        Assert.Equal(0, ctrl.Violett_Position);
        Assert.Equal(Ledge0.y, hero.position.y, 3);
        UnityHost.Frame();
        Assert.Equal(new[] { 19, 41, 19 }, rec.played);
    }
}
