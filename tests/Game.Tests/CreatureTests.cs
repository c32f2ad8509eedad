/*
 * Checks the caterpillar's fight and the fly by building each creature in code and driving it
 * through the test host. Helpers give a GameObject named 1 s clips, wire the caterpillar's attack
 * clips, weapon and pipe, and register closing cutscene 13 on a CutsceneManager. The caterpillar's
 * methods run as cutscene steps passed to Stage.Play, so they take the same path the fight's data
 * takes. Each test calls Stage.Begin, builds its objects, then calls UnityHost.EndScene before it
 * steps frames or seconds. The tests count onAttackEnd calls and watch the weapon, the pipe and
 * the cutscene flag to fix the order of events.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The caterpillar's fight and the fly. The spider fight is driven by cutscene data, which the tests
/// register; the fly's owner is scene data not in the scripts, so the tests make its calls.
/// </summary>
public class CreatureTests
{
    /// <summary>
    /// Order matters: the AttackType at position i in each InlineData maps to clip i here, so Slash
    /// is 0 and Stab1 is 3, which AttackClips[3] below relies on.
    /// </summary>
    static readonly string[] AttackClips = { "Ciecie", "Pchniecie1", "Pchniecie2", "Dzgniecie1", "Dzgniecie2" };

    /// <summary>
    /// Registers each clip under its own name with a length of 1 s, so IsPlaying and the indexer
    /// work by that name.
    /// </summary>
    static Animation Clips(GameObject go, params string[] clips)
    {
        Animation animation = go.AddComponent<Animation>();
        foreach (string clip in clips)
            animation.AddClip(new AnimationClip(clip, 1f), clip);
        return animation;
    }

    /// <summary>
    /// The room's cutscene manager with the closing cutscene 13 (it hides the weapon and shows the pipe) and the
    /// caterpillar with its five attack clips, weapon and pipe.
    /// </summary>
    static GasienicaNPC BuildCaterpillar()
    {
        GameObject go = new GameObject("Gasienica");
        Animation animation = Clips(go, new[] { "CombatIdle1", "CombatIdle2" }.Concat(AttackClips).ToArray());
        GasienicaNPC caterpillar = go.AddComponent<GasienicaNPC>();
        // attackClip keeps AttackClips order, which ties each attack to its clip by index.
        caterpillar.attackClip = AttackClips.Select(c => animation.GetClip(c)).ToArray();
        caterpillar.npcHeadCombat = go.AddComponent<NPCHeadController>();
        caterpillar.weapon = new GameObject("Szabla");
        caterpillar.faja = new GameObject("Faja");
        // Starts hidden, so the test can see PokazFaje, the 0.5 s step of cutscene 13, show it.
        caterpillar.faja.SetActive(false);
        CutsceneManager cutscenes = new GameObject("Cutscenes").AddComponent<CutsceneManager>();
        cutscenes.cutscenes.Add(new Cutscene
        {
            id = 13,
            length = 1f,
            steps = new[]
            {
                new Cutscene.Step { target = caterpillar, method = "SchowajBron" },
                new Cutscene.Step { target = caterpillar, method = "PokazFaje", intParam = 1, time = 0.5f },
            },
        });
        return caterpillar;
    }

    static PajakPath Path(GasienicaNPC.AttackType allowed)
    {
        PajakPath path = new GameObject("Sciezka").AddComponent<PajakPath>();
        path.possibleAttacks = allowed;
        return path;
    }

    /// <summary>Plays a cutscene whose steps call the caterpillar's methods with the spider's path, as the fight's data does.</summary>
    static void Fight(GasienicaNPC caterpillar, PajakPath path, params string[] methods)
    {
        // Each name becomes one step on the caterpillar with the path as objectParam and no time
        // set. The tests pass a null path for CombatPhase and PajakiDisable.
        Stage.Play(methods.Select(m => new Cutscene.Step { target = caterpillar, method = m, objectParam = path }).ToArray());
    }

    [Fact]
    public void CaterpillarFightsTheSpidersAndSheathesHerWeaponOnceTheLastAttackEnds()
    {
        Stage.Begin();
        GasienicaNPC caterpillar = BuildCaterpillar();
        UnityHost.EndScene();
        Assert.Equal(-1, caterpillar.OnBeforeEnter(true));
        int ended = 0;
        caterpillar.onAttackEnd += () => ended++;
        // After CombatPhase, one frame is enough for CombatIdle1 to be playing.
        Fight(caterpillar, null, "CombatPhase");
        UnityHost.Frame();
        Assert.True(caterpillar.animation.IsPlaying("CombatIdle1"));

        PajakPath both = Path(GasienicaNPC.AttackType.Thrust1 | GasienicaNPC.AttackType.Stab1);
        HashSet<GasienicaNPC.AttackType> chosen = new HashSet<GasienicaNPC.AttackType>();
        // Twenty draws from a path that allows two attacks must produce both and nothing else. The
        // set is sorted by enum value before the compare, so Thrust1 comes before Stab1.
        for (int i = 0; i < 20; i++)
        {
            Fight(caterpillar, both, "ChooseAttack");
            chosen.Add(caterpillar.attackType);
        }
        Assert.Equal(new[] { GasienicaNPC.AttackType.Thrust1, GasienicaNPC.AttackType.Stab1 }, chosen.OrderBy(t => t));
        // A path that allows only Stab1 forces that choice. The attack must end once within 120
        // frames, with the weapon still out and no cutscene playing.
        Fight(caterpillar, Path(GasienicaNPC.AttackType.Stab1), "ChooseAttack", "Attack");
        Assert.Equal(GasienicaNPC.AttackType.Stab1, caterpillar.attackType);
        Assert.True(UnityHost.RunUntil(() => ended == 1, 120));
        Assert.True(caterpillar.weapon.activeSelf);
        Assert.False(CutsceneManager.Instance.IsPlaying);

        // The next spider comes once she is back in her idles. It is beaten mid-attack: the attack finishes first,
        // then the closing cutscene plays.
        Assert.True(UnityHost.RunUntil(() => !caterpillar.animation.IsPlaying(AttackClips[3]), 120));
        Fight(caterpillar, Path(GasienicaNPC.AttackType.Stab1), "ChooseAttack", "Attack");
        // At 0.1 s the attack is still running, so PajakiDisable must wait: no second end, no
        // cutscene, weapon still out.
        UnityHost.Seconds(0.1f);
        Fight(caterpillar, null, "PajakiDisable");
        Assert.Equal(1, ended);
        Assert.False(CutsceneManager.Instance.IsPlaying);
        Assert.True(caterpillar.weapon.activeSelf);
        // Only after the second end does cutscene 13 start. Its SchowajBron step hides the weapon
        // on the next frame, and by the 1 s mark PokazFaje has shown the pipe and the cutscene is
        // over.
        Assert.True(UnityHost.RunUntil(() => ended == 2, 120));
        Assert.True(CutsceneManager.Instance.IsPlaying);
        UnityHost.Frame();
        Assert.False(caterpillar.weapon.activeSelf);
        UnityHost.Seconds(1f);
        Assert.True(caterpillar.faja.activeSelf);
        Assert.False(CutsceneManager.Instance.IsPlaying);
    }
    /// <summary>
    /// end is the expected normalizedTime of the attack clip when onAttackEnd fires, with 0.04
    /// allowed above it. The swish sound must be found only for Slash.
    /// </summary>
    [Theory]
    [InlineData(GasienicaNPC.AttackType.Slash, 0, 0.456f)]
    [InlineData(GasienicaNPC.AttackType.Thrust1, 1, 0.455f)]
    [InlineData(GasienicaNPC.AttackType.Thrust2, 2, 0.462f)]
    [InlineData(GasienicaNPC.AttackType.Stab1, 3, 0.305f)]
    [InlineData(GasienicaNPC.AttackType.Stab2, 4, 0.29f)]
    public void EachAttackPlaysItsClipAndEndsAtItsOwnMoment(GasienicaNPC.AttackType type, int clip, float end)
    {
        Stage.Begin();
        // Added under this resource path, the clip is what the last assert looks for among
        // SoundSystem's AudioSources.
        UnityHost.AddResource("4/swist szabla", new AudioClip("swist szabla", 1f));
        GasienicaNPC caterpillar = BuildCaterpillar();
        UnityHost.EndScene();
        bool ended = false;
        caterpillar.onAttackEnd += () => ended = true;
        Fight(caterpillar, null, "CombatPhase");
        Fight(caterpillar, Path(type), "ChooseAttack", "Attack");
        Assert.True(UnityHost.RunUntil(() => ended, 120));
        Assert.True(caterpillar.animation.IsPlaying(AttackClips[clip]));
        Assert.InRange(caterpillar.animation[AttackClips[clip]].normalizedTime, end, end + 0.04f);
        Assert.Equal(type == GasienicaNPC.AttackType.Slash,
            SoundSystem.Instance.GetComponentsInChildren<AudioSource>().Any(s => s.clip != null && s.clip.name == "swist szabla"));
    }

    [Fact]
    public void CaterpillarBeatenBetweenAttacksSheathesAtOnceAndIdles()
    {
        Stage.Begin();
        GasienicaNPC caterpillar = BuildCaterpillar();
        UnityHost.EndScene();
        Fight(caterpillar, null, "CombatPhase");
        // Beaten between attacks, the closing cutscene starts at once and the weapon is gone one
        // frame later. After 5 s she is back in CombatIdle1.
        Fight(caterpillar, null, "PajakiDisable");
        Assert.True(CutsceneManager.Instance.IsPlaying);
        UnityHost.Frame();
        Assert.False(caterpillar.weapon.activeSelf);
        UnityHost.Seconds(5f);
        Assert.True(caterpillar.animation.IsPlaying("CombatIdle1"));
    }
    static readonly string[] FlyClips = { "Wlatuje", "Wylatuje", "Pozycja 1", "Pozycja 2", "Spada 1", "Spada 2", "Spada 3" };

    /// <summary>
    /// SingleOrDefault returns null when no fly clip plays and throws if two play at once, so every
    /// sample also checks that the clips never overlap.
    /// </summary>
    static string Playing(Animation animation)
    {
        return FlyClips.SingleOrDefault(animation.IsPlaying);
    }

    /// <summary>The fly item and, on its own object, the animated fly with its position clips.</summary>
    static FlyPositionAnimations BuildFly()
    {
        GameObject go = new GameObject("Mucha");
        Clips(go, FlyClips);
        FlyPositionAnimations animations = go.AddComponent<FlyPositionAnimations>();
        // Fly and Animations point at each other, and both links are set here.
        animations.Fly = new GameObject("MuchaItem").AddComponent<FlyItem>();
        animations.Fly.Animations = animations;
        return animations;
    }

    [Fact]
    public void FlyArrivesHoversInRandomLoopsThenFliesAwayOrFalls()
    {
        Stage.Begin();
        FlyPositionAnimations fly = BuildFly();
        UnityHost.EndScene();
        Animation animation = fly.GetComponent<Animation>();

        fly.PlayArriveClip();
        UnityHost.Frame();
        Assert.Equal("Wlatuje", Playing(animation));
        List<string> seen = new List<string>();
        // 1200 frames of sampling. Every frame some fly clip must play, and both hover loops must
        // show up.
        for (int i = 0; i < 20 * 60; i++)
        {
            UnityHost.Frame();
            seen.Add(Playing(animation));
        }
        Assert.DoesNotContain(null, seen);
        Assert.Contains("Pozycja 1", seen);
        Assert.Contains("Pozycja 2", seen);

        fly.PlayFlyAwayClip();
        // At 0.5 s Wylatuje still plays. At 1.5 s its 1 s clip is over and nothing plays, so no
        // hover loop follows it.
        UnityHost.Seconds(0.5f);
        Assert.Equal("Wylatuje", Playing(animation));
        UnityHost.Seconds(1f);
        Assert.Null(Playing(animation));

        // It comes back, hovers, then falls: once down it stays down.
        fly.PlayArriveClip();
        UnityHost.Seconds(2f);
        // Argument 2 plays Spada 3. Once it ends nothing plays, so she does not hover again.
        fly.PlayFallingClip(2);
        UnityHost.Seconds(0.5f);
        Assert.Equal("Spada 3", Playing(animation));
        UnityHost.Seconds(2f);
        Assert.Null(Playing(animation));
    }
}
