/*
 * xUnit tests that build animated objects in a fresh Stage, close the scene with
 * UnityHost.EndScene, then step simulated time with UnityHost.Seconds or Frame and check clip
 * states, raised events and side effects. The static helpers make an object whose Animation holds
 * the given clips, clips with a wrap mode and events, events carrying a function name, a time and
 * an int id, and clip lists written with GameBinaryWriter and read back through
 * BaseAnimationCutsceneClip. Event subscribers are attached after EndScene, once the components
 * have woken.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// AnimationPlayer, AnimationRandomizer, AnimationSequencer (clips read through GameBinaryReader) and the
/// helpers that animation events call.
/// </summary>
public class AnimationTests
{
    /// <summary>An object with an Animation holding the clips, the first one as default, not played automatically.</summary>
    static GameObject Animated(string name, params AnimationClip[] clips)
    {
        GameObject go = new GameObject(name);
        Animation animation = go.AddComponent<Animation>();
        foreach (AnimationClip clip in clips) animation.AddClip(clip, clip.name);
        // clips[0] becomes the default clip, so at least one clip must be passed.
        animation.clip = clips[0];
        animation.playAutomatically = false;
        return go;
    }

    static AnimationClip Clip(string name, float length, WrapMode wrap = WrapMode.Default, params AnimationEvent[] events)
    {
        // Without a wrap argument the clip keeps WrapMode.Default; with no events the events array
        // is empty.
        AnimationClip clip = new AnimationClip(name, length) { wrapMode = wrap };
        clip.events = events;
        return clip;
    }

    static AnimationEvent Event(string function, float time, int id = 0)
    {
        // id goes into intParameter, which the Hide and PlaySfx tests use to pick an object or a
        // sound name.
        return new AnimationEvent { functionName = function, time = time, intParameter = id };
    }

    /// <summary>Clip entries as game data stores them, read back by BaseAnimationCutsceneClip.</summary>
    static List<BaseAnimationCutsceneClip> ReadClips(System.Action<GameBinaryWriter> write, int count)
    {
        MemoryStream stream = new MemoryStream();
        GameBinaryWriter writer = new GameBinaryWriter(stream);
        write(writer);
        // Flushing and rewinding lets the reader see every written byte from the first entry on.
        writer.Flush();
        stream.Position = 0;
        List<BaseAnimationCutsceneClip> clips = new List<BaseAnimationCutsceneClip>();
        using (GameBinaryReader reader = new GameBinaryReader(stream))
        {
            // Each constructor call reads one entry, so count must match what write produced: a
            // name, an int of ClipParameters flags, then one value per flag set, in the order the
            // tests write them.
            for (int i = 0; i < count; i++) clips.Add(new BaseAnimationCutsceneClip(reader));
        }
        return clips;
    }

    /// <summary>The clips the sound system's players are playing now.</summary>
    static string[] SoundsPlaying()
    {
        // Only sources on the SoundSystem instance and its children count, so an AudioSource on
        // another object, like the box's own, never appears here.
        return SoundSystem.Instance.GetComponentsInChildren<AudioSource>().Where(s => s.isPlaying).Select(s => s.clip.name).ToArray();
    }

    [Fact]
    public void AnimationPlayer_PlaysOnRealTime_AndReportsTheEnd()
    {
        Stage.Begin();
        GameObject finger = Animated("finger", Clip("palec_on", 0.5f), Clip("palec_click", 1f, WrapMode.Loop));
        AnimationPlayer player = finger.AddComponent<AnimationPlayer>();
        UnityHost.EndScene();
        List<string> ended = new List<string>();
        player.onAnimationEnded += ended.Add;
        AnimationState click = finger.animation["palec_click"];
        Time.timeScale = 0f;

        // A looping clip runs on real time while the game is paused, until the finish time.
        player.Play("palec_click", 0, 1, 2.75f);
        // palec_click loops every 1 s, so at 1.25 s its time has wrapped to 0.25; the finish time
        // 2.75 s is not reached at 1.25 + 1.45 = 2.7 s but is passed at 2.8 s.
        UnityHost.Seconds(1.25f);
        Assert.True(player.IsPlaying && click.enabled);
        Assert.Equal(0.25f, click.time, 2);
        UnityHost.Seconds(1.45f);
        Assert.Empty(ended);
        UnityHost.Seconds(0.1f);
        Assert.Equal(new[] { "palec_click" }, ended);
        // Ending stops the player and disables the clip's state as well.
        Assert.False(player.IsPlaying || click.enabled);

        // The default clip played after it has no finish time left over.
        player.Play();
        UnityHost.Seconds(0.1f);
        Assert.True(player.IsPlaying);

        // Without a finish time a clip that does not loop ends at its end, also played backwards.
        player.Play("palec_on", 0, 1, -1);
        // Restarting palec_on while the default play of it still runs reports no end for the
        // interrupted play: ended still holds one entry at 0.45 s.
        UnityHost.Seconds(0.45f);
        Assert.Single(ended);
        UnityHost.Seconds(0.1f);
        Assert.Equal("palec_on", ended.Last());
        // Backwards from 0.5 s at speed -1 the clip reaches 0 after 0.5 s, so the count goes from
        // 2 to 3 between 0.45 and 0.55 s, and the state time is left at 0.
        player.Play("palec_on", 0.5f, -1, -1);
        UnityHost.Seconds(0.45f);
        Assert.Equal(2, ended.Count);
        UnityHost.Seconds(0.1f);
        Assert.Equal(3, ended.Count);
        Assert.Equal(0f, finger.animation["palec_on"].time);

        // StopAnimation (a touch on the hint) ends it at once.
        player.Play("palec_click", 0, 1, -1);
        // A looping clip with no finish time never ends on its own: after 5 s the count is still
        // 3.
        UnityHost.Seconds(5f);
        Assert.Equal(3, ended.Count);
        player.StopAnimation();
        // The end is reported synchronously, without a frame passing.
        Assert.Equal(4, ended.Count);
        Assert.False(player.IsPlaying);
    }

    [Fact]
    public void AnimationRandomizer_PlaysRandomClipsAfterRandomDelays_WithoutRepeats_UntilStopped()
    {
        Stage.Begin();
        string[] names = { "a", "b", "c" };
        GameObject go = Animated("idle", Clip("a", 1f), Clip("b", 1f), Clip("c", 1f));
        AnimationRandomizer randomizer = go.AddComponent<AnimationRandomizer>();
        randomizer.crossFadeClips = false;
        randomizer.randomStartDelay = true;
        randomizer.minRandomDelay = 0.5f;
        randomizer.maxRandomDelay = 1f;
        randomizer.noRepeat = true;
        UnityHost.EndScene();

        // The list is left empty in the inspector, so the Animation's own clips are played.
        List<KeyValuePair<float, string>> plays = new List<KeyValuePair<float, string>>();
        string last = null;
        // 1800 frames; a start is recorded when a clip plays with time under 0.05 s and not within
        // 0.1 s of the previous record, so one start seen on two frames counts once.
        for (int i = 0; i < 60 * 30; i++)
        {
            UnityHost.Frame();
            string now = names.FirstOrDefault(n => go.animation.IsPlaying(n) && go.animation[n].time < 0.05f);
            if (now != null && (plays.Count == 0 || Time.time - plays.Last().Key > 0.1f))
                plays.Add(new KeyValuePair<float, string>(Time.time, now));
            last = now ?? last;
        }

        // With randomStartDelay the first clip waits 0.5 to 1 s, checked with a frame of slack.
        Assert.InRange(plays[0].Key, 0.5f, 1.05f);
        Assert.InRange(plays.Count, 15, 20);
        for (int i = 1; i < plays.Count; i++)
        {
            Assert.NotEqual(plays[i - 1].Value, plays[i].Value);
            // Starts are 1 s of clip plus a 0.5 to 1 s delay apart, 1.5 to 2 s, checked as 1.45 to
            // 2.05; over 30 s that gives roughly 15 to 20 plays.
            Assert.InRange(plays[i].Key - plays[i - 1].Key, 1.45f, 2.05f);
        }
        // All three clips turn up across the run.
        Assert.Equal(names, plays.Select(p => p.Value).Distinct().OrderBy(n => n));

        randomizer.StopRandomizer();
        Assert.False(randomizer.IsPlaying);
        UnityHost.Seconds(5f);
        // Nothing starts in the 5 s after stopping.
        Assert.DoesNotContain(names, n => go.animation.IsPlaying(n));
    }

    [Fact]
    public void AnimationSequencer_PlaysDataClipsInOrder_AndRaisesFinished()
    {
        Stage.Begin();
        GameObject go = Animated("npc", Clip("a", 2f), Clip("b", 1f));
        AnimationSequencer sequencer = go.AddComponent<AnimationSequencer>();
        UnityHost.EndScene();
        int finished = 0;
        sequencer.sequenceFinished += () => finished++;
        // "a" from a quarter of its 2 s, then "b" at double speed.
        List<BaseAnimationCutsceneClip> clips = ReadClips(w =>
        {
            // 0.25 of the 2 s clip a is the 0.5 s start asserted below.
            w.Write("a"); w.Write((int)ClipParameters.NormalizedStart); w.Write(0.25f);
            w.Write("b"); w.Write((int)ClipParameters.Speed); w.Write(2f);
        }, 2);

        sequencer.PlaySequence(clips, SequencePlayMode.Play, go);
        Assert.Equal(0.5f, go.animation["a"].time, 3);
        // From 0.5 s, a has 1.5 s left: still playing at 1.4 s, and b has taken over by 1.6 s.
        UnityHost.Seconds(1.4f);
        Assert.True(go.animation.IsPlaying("a") && !go.animation.IsPlaying("b"));
        UnityHost.Seconds(0.2f);
        Assert.True(go.animation.IsPlaying("b") && !go.animation.IsPlaying("a"));
        Assert.Equal(2f, go.animation["b"].speed);
        Assert.Equal(0, finished);
        // b is 1 s at speed 2, so it lasts 0.5 s from about 1.5 s: finished rises once by 2.05 s
        // and not again a second later.
        UnityHost.Seconds(0.45f);
        Assert.Equal(1, finished);
        UnityHost.Seconds(1f);
        Assert.Equal(1, finished);
    }

    [Fact]
    public void AnimationSequencer_ReadsEveryField_CrossQueuesAndFinishesOnMissingClip()
    {
        Stage.Begin();
        GameObject go = Animated("npc", Clip("a", 2f), Clip("b", 3f), Clip("c", 4f));
        AnimationSequencer sequencer = go.AddComponent<AnimationSequencer>();
        UnityHost.EndScene();
        int finished = 0;
        sequencer.sequenceFinished += () => finished++;

        // Every optional field, in the order the data holds them; blended to 0.4 over 0.2 s, 1.5 s of it.
        List<BaseAnimationCutsceneClip> all = ReadClips(w =>
        {
            w.Write("c"); w.Write((int)(ClipParameters.Start | ClipParameters.Length | ClipParameters.Speed | ClipParameters.WrapMode
                | ClipParameters.BlendWeight | ClipParameters.TransitionTime | ClipParameters.BlendMode));
            // In flag order: start 1, length 1.5, speed 0.5, Loop, blend weight 0.4, transition
            // 0.2, then the blend mode.
            w.Write(1f); w.Write(1.5f); w.Write(0.5f); w.Write((int)WrapMode.Loop); w.Write(0.4f); w.Write(0.2f);
            w.Write((int)AnimationBlendMode.Additive);
        }, 1);
        sequencer.PlaySequence(all, SequencePlayMode.Blend, go);
        AnimationState c = go.animation["c"];
        Assert.Equal(1f, c.time);
        Assert.Equal(0.5f, c.speed);
        Assert.Equal(WrapMode.Loop, c.wrapMode);
        Assert.Equal(AnimationBlendMode.Additive, c.blendMode);
        UnityHost.Seconds(0.25f);
        Assert.Equal(0.4f, c.weight, 3);
        // The 1.5 s length counts from the play call even though c loops: not finished at 0.25 +
        // 1.2 = 1.45 s, finished at 1.55 s.
        UnityHost.Seconds(1.2f);
        Assert.Equal(0, finished);
        UnityHost.Seconds(0.1f);
        Assert.Equal(1, finished);

        // CrossQueue: 2 s and 3 s overlapped by the default 0.5 s take 4.5 s.
        List<BaseAnimationCutsceneClip> queue = ReadClips(w =>
        {
            // A flags value of 0 means a name with no optional values.
            w.Write("a"); w.Write(0);
            w.Write("b"); w.Write(0);
        }, 2);
        sequencer.PlaySequence(queue, SequencePlayMode.CrossQueue, go);
        // a runs 0 to 2 s and b starts 0.5 s before a ends, at 1.5 s, running to 4.5 s; the checks
        // fall at 1 s (a only), 3 s (b), 4.45 s (not finished) and 4.55 s (finished).
        UnityHost.Seconds(1f);
        Assert.True(go.animation.IsPlaying("a") && !go.animation.IsPlaying("b"));
        UnityHost.Seconds(2f);
        Assert.True(go.animation.IsPlaying("b"));
        UnityHost.Seconds(1.45f);
        Assert.Equal(1, finished);
        UnityHost.Seconds(0.1f);
        Assert.Equal(2, finished);

        // A clip the Animation does not have ends the sequence at once.
        sequencer.PlaySequence(ReadClips(w => { w.Write("missing"); w.Write(0); }, 1), SequencePlayMode.Cross, go);
        // finished is raised inside PlaySequence, before any frame.
        Assert.Equal(3, finished);
    }

    [Fact]
    public void AnimationEventHide_HidesTheObjectOfTheEventId_OrAll()
    {
        Stage.Begin();
        GameObject[] props = { new GameObject("p0"), new GameObject("p1"), new GameObject("p2") };
        GameObject go = Animated("door", Clip("open", 1f, WrapMode.Once, Event("Hide", 0.2f, 1), Event("Hide", 0.3f, 3),
            Event("HideAll", 0.6f)));
        go.AddComponent<AnimationEventHide>().objects = props;
        UnityHost.EndScene();

        go.animation.Play("open");
        UnityHost.Seconds(0.4f);
        // At 0.4 s both Hide events have fired: id 1 deactivates p1, and id 3, past the three
        // objects, changes nothing; HideAll at 0.6 s then deactivates the rest.
        Assert.Equal(new[] { true, false, true }, props.Select(p => p.activeSelf));
        UnityHost.Seconds(0.3f);
        Assert.DoesNotContain(props, p => p.activeSelf);
    }

    [Fact]
    public void AnimationPlaySfx_PlaysTheNamedSoundOrItsPlayer_FromNpcOnlyWhileItsClipLeads()
    {
        Stage.Begin();
        UnityHost.AddResource("4/kurek_mocowanie", new AudioClip("kurek", 1f));
        UnityHost.AddResource("4/krok", new AudioClip("krok", 1f));
        GameObject tap = Animated("tap", Clip("turn", 1f, WrapMode.Once, Event("PlaySfx", 0.2f, 1), Event("PlaySfx", 0.25f, 0)));
        // The event id indexes clipName: id 1 at 0.2 s plays 4/kurek_mocowanie, and id 0 at 0.25 s
        // asks for 4/nothing, which is never registered.
        tap.AddComponent<AnimationPlaySfx>().clipName = new[] { "4/nothing", "4/kurek_mocowanie" };
        GameObject box = Animated("box", Clip("shake", 1f, WrapMode.Once, Event("PlaySfx", 0.2f, 0)));
        AudioSource own = box.AddComponent<AudioSource>();
        own.clip = new AudioClip("own", 1f);
        AnimationPlaySfx boxSfx = box.AddComponent<AnimationPlaySfx>();
        // The box names no clips; the checks below expect its event to leave the box's own
        // AudioSource playing.
        boxSfx.player = box.AddComponent<SoundPlayer>();
        GameObject npc = Animated("npc", Clip("walk", 1f, WrapMode.Loop, Event("PlaySfxClip", 0.5f, 0)), Clip("idle", 1f));
        AnimationPlaySfxFromNPC steps = npc.AddComponent<AnimationPlaySfxFromNPC>();
        steps.clipName = new[] { "4/krok" };
        steps.animationClipName = new[] { "walk" };
        UnityHost.EndScene();

        tap.animation.Play("turn");
        box.animation.Play("shake");
        UnityHost.Seconds(0.3f);
        // An unknown name only warns.
        Assert.Equal(new[] { "kurek" }, SoundsPlaying());
        Assert.Contains(UnityHost.Log, l => l.Contains("4/nothing"));
        Assert.True(own.isPlaying);

        // The step sounds while the walk leads the blend, not once it has faded below half.
        npc.animation.Play("walk");
        // The walk event sits at 0.5 s of each 1 s loop, so by 0.6 s the step has started.
        UnityHost.Seconds(0.6f);
        Assert.Contains("krok", SoundsPlaying());
        UnityHost.Seconds(1f);
        // The fade length is 0, so walk drops at once to weight 0.3; the step that started at 1.5
        // s is 1 s long and over by 3.1 s, and the event at 2.5 s plays none.
        npc.animation.Blend("walk", 0.3f, 0f);
        UnityHost.Seconds(1.5f);
        Assert.Empty(SoundsPlaying());
    }

    [Fact]
    public void AnimationProps_SetsTheDefaultClipOnAwake()
    {
        Stage.Begin();
        GameObject go = Animated("fan", Clip("spin", 2f));
        AnimationProps props = go.AddComponent<AnimationProps>();
        props.speed = 0.5f;
        props.normalizedTime = 1.5f;
        props.wrapMode = WrapMode.PingPong;
        UnityHost.EndScene();

        AnimationState spin = go.animation["spin"];
        Assert.Equal(0.5f, spin.speed);
        // The test expects a normalizedTime of 1.5 on the 2 s clip to leave time at 2 s, all
        // applied during EndScene before any frame.
        Assert.Equal(2f, spin.time);
        Assert.Equal(WrapMode.PingPong, spin.wrapMode);
    }

    [Fact]
    public void AvatarAnimationEvent_RaisesOnEvent_AndKranParticle_SwitchesEmission()
    {
        Stage.Begin();
        ParticleSystem[] dust = { new GameObject("d0").AddComponent<ParticleSystem>(), new GameObject("d1").AddComponent<ParticleSystem>() };
        GameObject crane = Animated("kran", Clip("lift", 1f, WrapMode.Once, Event("StartParticle", 0.1f), Event("PlayEvent", 0.3f),
            Event("StopParticle", 0.5f)));
        crane.AddComponent<KranParticle>().particle = dust;
        AvatarAnimationEvent avatar = crane.AddComponent<AvatarAnimationEvent>();
        UnityHost.EndScene();
        int events = 0;
        avatar.OnEvent += () => events++;
        // d0 starts with emission off, so the checks show StartParticle switching it back on.
        dust[0].enableEmission = false;

        crane.animation.Play("lift");
        // By 0.2 s StartParticle (0.1 s) has run, by 0.4 s PlayEvent (0.3 s), and by 0.6 s
        // StopParticle (0.5 s), which leaves both systems playing with emission off.
        UnityHost.Seconds(0.2f);
        Assert.All(dust, d => Assert.True(d.isPlaying && d.enableEmission));
        Assert.Equal(0, events);
        UnityHost.Seconds(0.2f);
        Assert.Equal(1, events);
        UnityHost.Seconds(0.2f);
        Assert.All(dust, d => Assert.True(d.isPlaying && !d.enableEmission));
    }
}
