/*
 * Tests for the island's rides (the elevator, the force-jump bridge, the grasshopper and small
 * boats) and for the diva's melody state, all run on a simulated Unity host. Each test first calls
 * Stage.Begin, builds GameObjects with the static helpers, then calls UnityHost.EndScene. It then
 * drives time with Frame, Seconds and RunUntil. Cutscene steps are issued through Play, which
 * names the ride's methods in the order a scene calls them. Heroine, Point and Next describe the
 * heroine's Animator graph. BuildElevator and BuildDiva assemble the animated props the assertions
 * read back.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The island (Wyspa): the elevator, the jump bridges and the diva's melodies. The island's
/// cutscenes attach the heroine to what she rides (AttachViolett, then StartInSequence and the jump request); the tests
/// register them as that data, and play the lift's clips as the scene does.
/// </summary>
public class WyspaTests
{
    /// <summary>
    /// Hashed once with Animator.StringToHash, so each transition predicate in Next compares the
    /// same integer parameter the rides write.
    /// </summary>
    static readonly int CustomAnimation = Animator.StringToHash("CustomAnimation");

    /// <summary>
    /// The heroine: her NPC, her Animator with the given states (name, tag, length; "jump" states carry her forward one
    /// unit a second by root motion) and her controller.
    /// </summary>
    static ViolettController Heroine(Vector3 position, params (string name, string tag, float length)[] states)
    {
        // States with the tag "jump" get a forward velocity of one unit a second, so a 1 s jump
        // clip moves her 1 unit along z; every other tag leaves her still.
        GameObject go = new GameObject("Violett");
        go.transform.position = position;
        go.AddComponent<AdventureNPC>();
        Animator animator = go.AddComponent<Animator>();
        foreach (var s in states)
            animator.AddState(s.name, s.tag, s.length).velocity = s.tag == "jump" ? Vector3.forward : Vector3.zero;
        return go.AddComponent<ViolettController>();
    }

    /// <summary>
    /// A bare transform at a position, used for entries, sockets, seat targets and curve waypoints.
    /// </summary>
    static Transform Point(string name, Vector3 position)
    {
        GameObject go = new GameObject(name);
        go.transform.position = position;
        return go.transform;
    }

    static Animator Anim(Component c) { return c.GetComponent<Animator>(); }

    /// <summary>
    /// Plays a cutscene of the island whose steps, at its start, call the ride's methods by name: with the heroine,
    /// the jump direction, or nothing; the frame it takes runs them.
    /// </summary>
    static void Play(AttachedToObject ride, Component violett, ForceJumpDirection direction, params string[] methods)
    {
        // Every step targets the same ride and carries both the direction and the heroine's
        // AdventureNPC. Each method picks what it needs: AttachViolett the NPC, SetJumpDirection
        // the int, StartInSequence neither. Steps keep the order of the names.
        Stage.Play(methods.Select(m => new Cutscene.Step
        {
            target = ride,
            method = m,
            intParam = (int)direction,
            objectParam = violett.GetComponent<AdventureNPC>(),
        }).ToArray());
    }

    /// <summary>A transition taken when CustomAnimation holds the value, or at the end of the source when value is 0.</summary>
    static void Next(Animator a, string from, string to, int value, float duration = 0.1f)
    {
        // A value of 0 selects an exit-time transition (normalizedTime >= 1 on layer 0). Any other
        // value waits for the ride to set CustomAnimation to exactly that number. A nonzero
        // transition therefore never fires unless the ride under test writes that value.
        a.AddTransition(from, to, duration, x => value != 0 ? x.GetInteger(CustomAnimation) == value
            : x.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f);
    }

    /// <summary>The elevator: its platform with the socket, and apart from it the animated lift with its events.</summary>
    static Elevator BuildElevator(float downLength, float upLength)
    {
        // The lift animation lives on a separate object. It reaches the elevator only through
        // ElevatorAnimations.Elevator, and the elevator reaches it through Anim, so tests start
        // the clips via elevator.Anim as the scene does.
        Elevator elevator = new GameObject("Winda").AddComponent<Elevator>();
        elevator.ViolettSocket = Point("Socket", new Vector3(6f, 1f, 8f));
        GameObject lift = new GameObject("WindaAnim");
        Animation animation = lift.AddComponent<Animation>();
        animation.AddClip(new AnimationClip("Winda_w_dol", downLength), "Winda_w_dol");
        animation.AddClip(new AnimationClip("Winda_w_gore", upLength), "Winda_w_gore");
        lift.AddComponent<ElevatorAnimations>().Elevator = elevator;
        elevator.Anim = animation;
        return elevator;
    }

    /// <summary>
    /// Strict comparison of the distance between the vectors, used where interpolation leaves float
    /// error, with both vectors printed on failure.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual, float tolerance)
    {
        Assert.True((expected - actual).magnitude < tolerance, "expected " + expected + ", got " + actual);
    }

    [Fact]
    public void ElevatorLowersHerShrinkingAndTiltingThenRaisesHerBack()
    {
        // She starts 0.2 above and to the side of the socket at (6, 1, 8), at scale 0.1.
        Stage.Begin();
        Elevator elevator = BuildElevator(3f, 2f);
        ViolettController violett = Heroine(new Vector3(6.2f, 1.2f, 8f));
        violett.transform.localScale = Vector3.one * 0.1f;
        AdventureNPC npc = violett.GetComponent<AdventureNPC>();
        UnityHost.EndScene();
        elevator.OnBeforeEnter();
        UnityHost.Frame();

        // Halfway through the 3 s down clip (1.5 s), scale sits midway between its endpoints: 0.1
        // and 0.034 give 0.067. The normal is likewise tilted toward (0.2, 1, -0.3).
        Play(elevator, npc, 0, "AttachViolett", "StartInSequence");
        elevator.Anim.Play("Winda_w_dol");
        UnityHost.Seconds(1.5f);
        Assert.Equal(0.067, violett.transform.localScale.x, 0.001);
        Near(new Vector3(0.2f, 1f, -0.3f).normalized, npc.Normal, 0.01f);
        // Moving the socket down 0.5 moves her by the same amount after one frame, from y 1.2 to
        // 0.7 with x and z unchanged. She keeps her offset to the socket rather than snapping onto
        // it.
        elevator.ViolettSocket.position += new Vector3(0f, -0.5f, 0f);
        UnityHost.Frame();
        Near(new Vector3(6.2f, 0.7f, 8f), violett.transform.position, 0.001f);

        // RunUntil is given up to 200 frames for the elevator to report IsDown, when the scale
        // reaches its lower endpoint of 0.034.
        Assert.True(UnityHost.RunUntil(elevator.IsDown, 200));
        Assert.Equal(0.034, violett.transform.localScale.x, 0.001);

        // Boarding at the bottom keeps the endpoints; the way up is timed by its own, shorter clip.
        Play(elevator, npc, 0, "AttachViolett");
        // The up clip is 2 s long, so after 1 s she is again at the midpoint 0.067. This shows the
        // interpolation follows the playing clip's length, not the 3 s of the way down.
        elevator.Anim.Play("Winda_w_gore");
        UnityHost.Seconds(1f);
        Assert.Equal(0.067, violett.transform.localScale.x, 0.001);
        Assert.True(UnityHost.RunUntil(elevator.IsUp, 200));
        Assert.Equal(0.1, violett.transform.localScale.x, 0.001);
        Near(Vector3.up, npc.Normal, 0.01f);

        // At the top the lift hands her back: she walks again.
        Vector3 top = violett.transform.position;
        // One walk order of 1 unit, given 2 s, must land exactly. This only passes if the lift has
        // released control of her transform.
        violett.OnNavMeshClicked(top + Vector3.forward);
        UnityHost.Seconds(2f);
        Near(top + Vector3.forward, violett.transform.position, 0.001f);
    }
    [Theory]
    [InlineData(ElevatorState.Up, ElevatorState.Up)]
    [InlineData(ElevatorState.Down, ElevatorState.Down)]
    [InlineData(ElevatorState.GoingUp, ElevatorState.Up)]
    public void ElevatorEntersAtRestOrRestartsItsRide(ElevatorState saved, ElevatorState after)
    {
        Stage.Begin();
        Elevator elevator = BuildElevator(1f, 1f);
        // The saved state is set before entering. Only GoingUp restarts a ride, with the up clip,
        // and neither restart plays the down clip. After the 1 s clip plus margin (1.5 s), GoingUp
        // settles to Up and the rest states stay as they were.
        elevator.state = saved;
        ViolettController violett = Heroine(new Vector3(6f, 1f, 8f));
        UnityHost.EndScene();
        Play(elevator, violett, 0, "AttachViolett");
        elevator.OnBeforeEnter();
        UnityHost.Frame();
        Assert.Equal(saved == ElevatorState.GoingUp, elevator.Anim.IsPlaying("Winda_w_gore"));
        Assert.False(elevator.Anim.IsPlaying("Winda_w_dol"));
        UnityHost.Seconds(1.5f);
        Assert.Equal(after, elevator.state);
    }

    [Theory]
    [InlineData(ForceJumpDirection.DIRECTION_AB)]
    [InlineData(ForceJumpDirection.DIRECTION_BA)]
    public void ForceJumpCarriesHerAlongThePathToTheFarEntryAndHandsHerBack(ForceJumpDirection direction)
    {
        Stage.Begin();
        ForceJumpBridge bridge = new GameObject("Most").AddComponent<ForceJumpBridge>();
        bridge.EntryA = Point("EntryA", new Vector3(0f, 0f, 0f));
        bridge.EntryB = Point("EntryB", new Vector3(4f, 0f, 0f));
        // The jump runs from the entry named by the direction to the opposite one, so both cases
        // share the assertions below.
        Transform from = direction == ForceJumpDirection.DIRECTION_AB ? bridge.EntryA : bridge.EntryB;
        Transform to = direction == ForceJumpDirection.DIRECTION_AB ? bridge.EntryB : bridge.EntryA;
        CurvePaths path = new GameObject("Skok").AddComponent<CurvePaths>();
        // Three waypoints arc from the start entry over (2, 2, 0) to the far entry. The path is
        // added to the mover only after the cutscene has started.
        path.waypoints = new[] { from.position, new Vector3(2f, 2f, 0f), to.position }
            .Select(p => Point("Waypoint", p).gameObject.AddComponent<CurveWaypoint>()).ToArray();
        ViolettController violett = Heroine(from.position, ("idle", "idle", 1f), ("jump_start", "jump_start", 0.5f),
            ("jump_idle", "jump_idle", 1f));
        // The idle to jump_start transition waits on a ride-set value. jump_start (0.5 s, not
        // tagged "jump") then ends into jump_idle.
        Next(Anim(violett), "idle", "jump_start", 63);
        Next(Anim(violett), "jump_start", "jump_idle", 0);
        CurvePathMover mover = violett.gameObject.AddComponent<CurvePathMover>();
        UnityHost.EndScene();
        UnityHost.Frame();

        Play(bridge, violett, direction, "AttachViolett", "SetJumpDirection", "StartInSequence");
        mover.curvePaths.Add(path);
        // At 0.4 s she is still inside the 0.5 s jump_start state and has not moved, since that
        // tag carries no root motion.
        UnityHost.Seconds(0.4f);
        Assert.Equal(from.position, violett.transform.position);
        Assert.True(Anim(violett).GetCurrentAnimatorStateInfo(0).IsTag("jump_start"));
        // The highest y seen during the ride must exceed 1, which shows she followed the arc
        // through the raised middle waypoint rather than a straight line. RunUntil stops once the
        // mover clears curvePath.
        float top = 0f;
        Assert.True(UnityHost.RunUntil(() =>
        {
            top = Mathf.Max(top, violett.transform.position.y);
            return mover.curvePath == null;
        }, 600));
        UnityHost.Frame();
        Assert.True(top > 1f);
        // The final position must equal the far entry exactly, not just approximately.
        Assert.Equal(to.position, violett.transform.position);

        // Back on the walk mesh she walks away from the entry; the bridge no longer puts her back.
        violett.OnNavMeshClicked(to.position + Vector3.forward);
        UnityHost.Seconds(2f);
        Assert.Equal(to.position + Vector3.forward, violett.transform.position);
    }
    [Fact]
    public void GrasshopperBoatBoardedMidWalkTakesHerToHerSeatAndBackToTheWalkMesh()
    {
        Stage.Begin();
        // jump_out is tagged "jump", so its 1 s of root motion carries her 1 unit forward after
        // she leaves the seat.
        ViolettController violett = Heroine(Vector3.zero, ("idle", "idle", 1f), ("jump", "jump", 1f), ("turn", "turn", 0.5f),
            ("sit", "sit", 1f), ("stand", "stand", 0.5f), ("jump_out", "jump", 1f));
        Animator animator = Anim(violett);
        // Two chains come from ride-set values: the boarding one (idle, jump, turn, sit) and the
        // leaving one (sit, stand, jump_out, idle). Only the first step of each waits on
        // CustomAnimation; the rest run on exit time.
        Next(animator, "idle", "jump", 84);
        Next(animator, "jump", "turn", 0);
        Next(animator, "turn", "sit", 0, 0.5f);
        Next(animator, "sit", "stand", 83);
        Next(animator, "stand", "jump_out", 0);
        Next(animator, "jump_out", "idle", 0);
        GrasshopperBoatJumpBridge bridge = new GameObject("Konik").AddComponent<GrasshopperBoatJumpBridge>();
        bridge.standTransform = Point("Stand", new Vector3(0f, 0f, 1f));
        bridge.sitTransform = Point("Sit", new Vector3(0.5f, 0.3f, 1.5f));
        // The boat and the island controller reference each other: the controller holds the
        // heroine and the bridge, and the bridge holds the controller.
        WyspaController wyspa = new GameObject("Wyspa").AddComponent<WyspaController>();
        wyspa.npcController = violett;
        wyspa.grasshopperBridge = bridge;
        bridge.ControllerWyspa = wyspa;
        UnityHost.EndScene();
        UnityHost.Frame();

        // She is still walking away when the ride takes her: only the ride moves her from then on.
        violett.OnNavMeshClicked(new Vector3(-3f, 0f, 0f));
        Play(bridge, violett, 0, "AttachViolett", "StartInSequence", "JumpToBoat");
        Assert.True(UnityHost.RunUntil(() => animator.GetCurrentAnimatorStateInfo(0).IsTag("sit"), 300));
        Near(bridge.sitTransform.position, violett.transform.position, 0.05f);

        Play(bridge, violett, 0, "JumpFromBoat");
        Assert.True(UnityHost.RunUntil(() => animator.GetCurrentAnimatorStateInfo(0).IsTag("idle"), 300));
        // After two settling frames the host log must not grow over a full second. This checks
        // that nothing keeps firing once she is handed back.
        UnityHost.Frames(2);
        int delivered = UnityHost.Log.Count;
        UnityHost.Seconds(1f);
        Assert.Equal(delivered, UnityHost.Log.Count);
        // She rose from the seat at z 1.5, and jump_out's forward root motion must carry her past
        // it.
        Assert.True(violett.transform.position.z > 1.5f);
        violett.OnNavMeshClicked(Vector3.zero);
        UnityHost.Seconds(3f);
        Assert.Equal(Vector3.zero, violett.transform.position);
    }
    [Fact]
    public void SmallBoatJumpTiltsHerFromTheLiftsNormalAndSeatsHerUpright()
    {
        Stage.Begin();
        Elevator elevator = BuildElevator(1f, 1f);
        ViolettController violett = Heroine(Vector3.zero, ("idle", "idle", 1f), ("jump", "jump", 1f), ("turn", "turn", 0.5f),
            ("sit", "sit", 1f));
        Animator animator = Anim(violett);
        Next(animator, "idle", "jump", 84);
        Next(animator, "jump", "turn", 0);
        Next(animator, "turn", "sit", 0, 0.3f);
        SmallboatJumpBridge bridge = new GameObject("Lodka").AddComponent<SmallboatJumpBridge>();
        // The boat reads the elevator through Winda. She is attached to the elevator first, so the
        // boat's jump starts from the lift's tilted normal.
        bridge.Winda = elevator;
        bridge.jumpTargetTransform = Point("Jump", new Vector3(0f, 0f, 1.2f));
        bridge.sitTargetTransform = Point("Sit", new Vector3(0.3f, -0.1f, 1.5f));
        UnityHost.EndScene();
        UnityHost.Frame();
        AdventureNPC npc = violett.GetComponent<AdventureNPC>();
        Play(elevator, npc, 0, "AttachViolett");
        Play(bridge, npc, 0, "AttachViolett", "StartInSequence", "JumpToBoat");
        // Past half of the jump clip, the normal must still lean in the lift's direction (positive
        // x, negative z). By the seat it must be upright within 0.001.
        Assert.True(UnityHost.RunUntil(() => animator.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.5f
            && animator.GetCurrentAnimatorStateInfo(0).IsTag("jump"), 120));
        Vector3 tilted = npc.Normal;
        Assert.True(tilted.x > 0.1f && tilted.z < -0.1f, "normal " + tilted);
        Assert.True(UnityHost.RunUntil(() => animator.GetCurrentAnimatorStateInfo(0).IsTag("sit"), 300));
        Near(bridge.sitTargetTransform.position, violett.transform.position, 0.05f);
        Near(Vector3.up, npc.Normal, 0.001f);
    }
    /// <summary>
    /// Idle1 (1 s) is the default clip and Idle2 (1.5 s) the other. AnimationHandler is added after
    /// DivaNPC on the same object.
    /// </summary>
    static DivaNPC BuildDiva()
    {
        GameObject go = new GameObject("Diva");
        Animation animation = go.AddComponent<Animation>();
        animation.AddClip(new AnimationClip("Idle1", 1f), "Idle1");
        animation.AddClip(new AnimationClip("Idle2", 1.5f), "Idle2");
        animation.clip = animation.GetClip("Idle1");
        DivaNPC diva = go.AddComponent<DivaNPC>();
        go.AddComponent<AnimationHandler>();
        return diva;
    }

    [Fact]
    public void DivaLearnsMelodiesKeepsThemInVariablesAndAlternatesHerIdles()
    {
        Stage.Begin();
        DivaNPC diva = BuildDiva();
        UnityHost.EndScene();
        diva.OnInitialize();
        AdventureManager vars = AdventureManager.Instance;
        // Fresh state: current 3, count 1, last given -1, next 3.
        Assert.Equal(new[] { 3, 1, -1, 3 },
            new[] { diva.GetCurrentMusic(), diva.GetMusicsNo(), diva.GetLastGivenMusic(), diva.DetermineNextMusic() });

        // Giving the same weather twice leaves the count at 2. The second gift still updates the
        // known and last-given variables but is not counted again.
        diva.OnMusicGivenToDiva(WyspaPogoda.Deszczowa);
        diva.OnMusicGivenToDiva(WyspaPogoda.Deszczowa);
        Assert.Equal(new[] { 1, 1, 2 }, new[] { vars.GetVariable(AdventureVariables.DIVA_MUSIC_2_KNOWN),
            vars.GetVariable(AdventureVariables.DIVA_MUSIC_LAST_GIVEN), vars.GetVariable(AdventureVariables.DIVA_MUSIC_NO) });
        Assert.Equal(1, diva.DetermineNextMusic());
        Assert.Equal(3, diva.GetCurrentMusic());
        // ChangeToNextMusic toggles between the two known melodies, 3 to 1 and back to 3.
        // ChangeToLastGivenMusic writes the last given one, 1, into DIVA_MUSIC_CURRENT.
        diva.ChangeToNextMusic();
        Assert.Equal(1, diva.GetCurrentMusic());
        diva.ChangeToNextMusic();
        Assert.Equal(3, diva.GetCurrentMusic());
        diva.ChangeToLastGivenMusic();
        Assert.Equal(1, vars.GetVariable(AdventureVariables.DIVA_MUSIC_CURRENT));

        // The idles keep following each other, both of them in turn.
        Animation animation = diva.GetComponent<Animation>();
        HashSet<string> played = new HashSet<string>();
        // Over 1200 frames, roughly 20 s at 60 frames a second, both idle clips must be seen
        // playing, and something must still be playing at the end.
        for (int i = 0; i < 20 * 60; i++)
        {
            UnityHost.Frame();
            foreach (string clip in new[] { "Idle1", "Idle2" })
                if (animation.IsPlaying(clip))
                    played.Add(clip);
        }
        Assert.Equal(2, played.Count);
        Assert.True(animation.isPlaying);

        // The next visit (the store lives across scenes) reads it all back.
        UnityHost.Reset();
        UnityHost.BeginScene();
        diva = BuildDiva();
        UnityHost.EndScene();
        diva.OnInitialize();
        Assert.Equal(new[] { 1, 2, 1, 3 },
            new[] { diva.GetCurrentMusic(), diva.GetMusicsNo(), diva.GetLastGivenMusic(), diva.DetermineNextMusic() });
    }
}
