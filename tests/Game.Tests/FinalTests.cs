/*
 * Builds the final room in code and checks both the interactive fight and the scripted fight
 * through pointer input, key presses and timed frames. BuildFight places the heroine and four
 * level points 2 units apart, the spider with two points, four plants at the levels' heights, a
 * wide click interceptor and an inactive fireball template, then wires them into FinalScene. Each
 * fight test calls UnityHost.EndScene and waits 1.2 s before it acts. Positions are compared with
 * Unity's Vector3 ==, which allows tiny float error. The scripted test waits for the level load,
 * then checks the end state and the order of one-shot sounds.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The final battle: the interactive fight (FinalScene with the heroine, the spider, the plants and the
/// fireball) and the scripted fight (FinalBattleCutscene) that ends in the outro.
/// </summary>
public class FinalTests
{
    static readonly string[] HeroClips = { "PlanszaFinal-WejscieDoRory", "PlanszaFinal-WyjscieZRury", "PlanszaFinal-Growth",
        "PlanszaFinal-Hit", "PlanszaFinal-Idle1", "PlanszaFinal-Idle2", "PlanszaFinal-Run", "PlanszaFinal-StrongCast" };

    /// <summary>The four levels, 2 units apart; level 0 is the top one.</summary>
    static Vector3 L(int level) { return new Vector3(0f, 3f - 2f * level, 0f); }
    /// <summary>
    /// Plant i shares level i's height, 3 units to the left of her column, so a press at PlantAt(i)
    /// lands on that plant.
    /// </summary>
    static Vector3 PlantAt(int level) { return new Vector3(-3f, L(level).y, 0f); }

    /// <summary>
    /// Gives every listed clip the same length and returns the Animation, so callers can set its
    /// default clip.
    /// </summary>
    static Animation Anim(GameObject go, float length, params string[] clips)
    {
        Animation a = go.AddComponent<Animation>();
        foreach (string c in clips)
            a.AddClip(new AnimationClip(c, length), c);
        return a;
    }

    static Transform Point(Vector3 p)
    {
        GameObject go = new GameObject("Point");
        go.transform.position = p;
        return go.transform;
    }

    /// <summary>The final room as the scene file holds it; the scene is still being built.</summary>
    static FinalScene BuildFight()
    {
        Stage.Begin();
        BroadcastCollider hero = Stage.Clickable("Violett", L(0));
        Anim(hero.gameObject, 1f, HeroClips);
        FinalViolettController ctrl = hero.gameObject.AddComponent<FinalViolettController>();
        // ctrl.levels[i] sits at L(i): level 0 at y 3, down to level 3 at y -3.
        ctrl.levels = new GameObject[4];
        for (int i = 0; i < 4; i++)
            ctrl.levels[i] = Point(L(i)).gameObject;
        ctrl.followTarget = Point(Vector3.zero);
        ctrl.violettROOT = new GameObject("ROOT").transform;
        ctrl.violettROOT.parent = hero.transform;

        GameObject spider = new GameObject("Pajeczyca");
        Anim(spider, 1f, "Idle1", "Down", "Up");
        FinalSpiderController spiderCtrl = spider.AddComponent<FinalSpiderController>();
        spiderCtrl.points = new[] { Point(new Vector3(3f, 3f, 0f)), Point(new Vector3(3f, 1f, 0f)) };

        FinalShieldingPlant[] plants = new FinalShieldingPlant[4];
        for (int i = 0; i < 4; i++)
        {
            BroadcastCollider plant = Stage.Clickable("Plant" + i, PlantAt(i));
            Anim(plant.gameObject, 2f, "Rozwijanie");
            plants[i] = plant.gameObject.AddComponent<FinalShieldingPlant>();
        }

        // Placed at z 5, behind the others, and made 40 units wide. ClickRelative clicks at x 3,
        // away from the heroine and the plants, where this collider catches it.
        BroadcastCollider interceptor = Stage.Clickable("ClickInterceptor", new Vector3(0f, 0f, 5f));
        ((BoxCollider)interceptor.collider).size = new Vector3(40f, 40f, 1f);

        GameObject ball = new GameObject("Fireball");
        ball.AddComponent<Light>();
        ball.AddComponent<Rigidbody>().useGravity = false;
        FinalViolettFireball fireball = ball.AddComponent<FinalViolettFireball>();
        // The template stays inactive. Ball() looks for an active FinalViolettFireball, so it only
        // finds a ball that is in play.
        ball.SetActive(false);

        FinalScene scene = new GameObject("FinalScene").AddComponent<FinalScene>();
        scene.location = Location.Final;
        scene.violettCtrl = ctrl;
        scene.spiderCtrl = spiderCtrl;
        scene.plants = plants;
        // Both curves are flat at 1 across 0..1, so whatever the scene reads from them is constant
        // here.
        scene.plantGrowthCurve = AnimationCurve.Linear(0f, 1f, 1f, 1f);
        scene.violettBallCurve = AnimationCurve.Linear(0f, 1f, 1f, 1f);
        scene.clickInterceptor = interceptor;
        scene.mainCam = Stage.Camera;
        scene.fireball = fireball;
        scene.violettFireballHit = new GameObject("Hit").AddComponent<ParticleSystem>().gameObject;
        return scene;
    }

    static Vector3 HeroPos(FinalScene s) { return s.violettCtrl.transform.position; }
    /// <summary>
    /// Reads the growth clip's time in seconds; the clip is 2 s long.
    /// </summary>
    static float PlantTime(FinalScene s, int i) { return s.plants[i].animation["Rozwijanie"].time; }

    /// <summary>The fireball in play (the active clone of the template), or null.</summary>
    static FinalViolettFireball Ball()
    {
        // FindObjectsOfType skips inactive objects, so the inactive template is never returned.
        Object[] found = Object.FindObjectsOfType(typeof(FinalViolettFireball));
        return found.Length > 0 ? (FinalViolettFireball)found[0] : null;
    }

    /// <summary>
    /// dy is measured from her current height: -2 is one level down, +2 one level up, and small
    /// values test the dead zone.
    /// </summary>
    static void ClickRelative(FinalScene s, float dy)
    {
        Stage.Click(new Vector3(3f, HeroPos(s).y + dy, 0f));
    }

    [Fact]
    public void Fight_ClickMovesHeroine_HeldPlantGrows_FireballIsCastAndThrown()
    {
        FinalScene s = BuildFight();
        UnityHost.EndScene();
        UnityHost.Seconds(1.2f);
        Assert.True(HeroPos(s) == L(0));

        // One level down: at 0.5 s she has not arrived, and by 1.2 s she stands at L(1). The extra
        // 1.1 s lets the move finish before a plant is pressed.
        ClickRelative(s, -2f);
        UnityHost.Seconds(0.5f);
        Assert.True(HeroPos(s) == L(0));
        UnityHost.Seconds(0.7f);
        Assert.True(HeroPos(s) == L(1));
        UnityHost.Seconds(1.1f);

        // Plant 1 is now at her level, so holding it grows it by about 0.5 s of clip time.
        // Releasing it freezes that time within 0.02.
        Stage.Pointer(PlantAt(1), true);
        UnityHost.Seconds(0.5f);
        float held = PlantTime(s, 1);
        Assert.InRange(held, 0.45f, 0.6f);
        Stage.Pointer(PlantAt(1), false);
        UnityHost.Seconds(0.5f);
        Assert.InRange(PlantTime(s, 1), held, held + 0.02f);

        // Press on her charges a fireball; dragging down-left and letting go slings it up-right.
        Stage.Pointer(HeroPos(s), true);
        UnityHost.Seconds(0.3f);
        FinalViolettFireball ball = Ball();
        Assert.NotNull(ball);
        Assert.True(ball.light.intensity > 0f);
        // Offset (-0.3, -0.4) is the down-left drag. Five frames after release, both x and y of
        // the ball must have grown.
        Vector3 drag = HeroPos(s) + new Vector3(-0.3f, -0.4f, 0f);
        Stage.Pointer(drag, true);
        Stage.Pointer(drag, false);
        Vector3 from = ball.transform.position;
        UnityHost.Frames(5);
        Assert.True(ball.transform.position.x > from.x && ball.transform.position.y > from.y);
        UnityHost.Seconds(3f);
        // Unity's overloaded == is true for a destroyed object, so this passes once the ball has
        // been destroyed.
        Assert.True(ball == null);
    }

    [Fact]
    public void ScriptedFight_EndsInOutroMovieToMenu()
    {
        Stage.Begin();
        // Anim returns the Animation, and Shake becomes its default clip.
        Anim(Stage.Camera.gameObject, 1f, "Shake").clip = Stage.Camera.animation.GetClip("Shake");
        GameObject violett = new GameObject("Violett");
        Anim(violett, 1f, HeroClips);
        GameObject spider = new GameObject("Pajeczyca");
        spider.transform.position = new Vector3(1f, 0.5f, 0f);
        Anim(spider, 1f, "Taunt", "Idle2", "Down", "Dazzed");
        GameObject prefab = new GameObject("ViolettFireball");
        // The Fly clip lasts 0.5 s and is the prefab's default. The child point at (0.5, 0.2) is
        // parented under the inactive prefab.
        Anim(prefab, 0.5f, "Fly").clip = prefab.animation.GetClip("Fly");
        Point(new Vector3(0.5f, 0.2f, 0f)).parent = prefab.transform;
        prefab.SetActive(false);
        GameObject hit = new GameObject("FireballHit");
        hit.SetActive(false);
        GameObject discharge = new GameObject("Wyladowanie");
        discharge.SetActive(false);

        FinalBattleCutscene fight = new GameObject("FinalBattle").AddComponent<FinalBattleCutscene>();
        fight.Violett = violett;
        fight.Pajeczyca = spider;
        fight.Punkty = new[] { Point(Vector3.zero), Point(new Vector3(-1f, -0.5f, 0f)) };
        fight.Wyladowanie = discharge;
        fight.ViolettFireballPrefab = prefab;
        fight.violettSpells = new[] { new GameObject("Spell").AddComponent<ParticleSystem>() };
        fight.ViolettFireballHit = hit;
        fight.audioSrc = fight.gameObject.AddComponent<AudioSource>();
        // Seven distinct clips. The last assert maps each one-shot back to its index, so
        // 0,5,4,3,2,1,5,6 is the exact order the scripted fight must play them in.
        fight.clips = new AudioClip[7];
        for (int i = 0; i < 7; i++)
            fight.clips[i] = new AudioClip("clip" + i, 1f);
        fight.WalkPoints = new[] { Point(new Vector3(-1f, -1f, 0f)), Point(new Vector3(-0.55f, -1f, 0f)), Point(new Vector3(-0.25f, -0.9f, 0f)) };
        fight.CamFollow = Point(Vector3.zero);
        AdventureScene room = new GameObject("Room").AddComponent<AdventureScene>();
        room.location = Location.Final;
        // finally resets the static IsTheEnd, so the flag set by the ending does not carry into
        // later tests.
        try
        {
            UnityHost.EndScene();
            // Up to 3600 frames for the scripted fight to request a level load, which must be
            // "loading" with the Outro movie leading to Menu.
            Assert.True(UnityHost.RunUntil(() => UnityHost.LastLoadLevel != null, 60 * 60));
            Assert.Equal("loading", UnityHost.LastLoadLevel);
            Assert.Equal(Location.Menu, AdventureScene.MovieLocation);
            Assert.Equal("Outro", AdventureScene.Movie);
            Assert.True(ViolettMenuScene.IsTheEnd);
            // At the end she stands on the last walk point, the spider is at or below y -1.2, the
            // hit object is destroyed and the discharge is left active.
            Assert.True(violett.transform.position == fight.WalkPoints[2].position);
            Assert.True(spider.transform.position.y <= -1.2f);
            Assert.True(hit == null);
            Assert.True(discharge.activeSelf);
            Assert.Equal(new[] { 0, 5, 4, 3, 2, 1, 5, 6 }, System.Linq.Enumerable.ToArray(
                System.Linq.Enumerable.Select(fight.audioSrc.PlayedOneShots, c => System.Array.IndexOf(fight.clips, c))));
        }
        finally
        {
            ViolettMenuScene.IsTheEnd = false;
        }
    }

    [Fact]
    public void Levels_OneLevelPerClick_DeadZoneAndEndsIgnored_EarlyWalkInTurnsBack()
    {
        FinalScene s = BuildFight();
        UnityHost.EndScene();
        UnityHost.Seconds(1.2f);

        // Up at the top level does nothing, -0.3 falls in the dead zone, and +1 is up again, so
        // all three clicks leave her at L(0).
        ClickRelative(s, 2f);
        ClickRelative(s, -0.3f);
        ClickRelative(s, 1f);
        UnityHost.Seconds(2.5f);
        Assert.True(HeroPos(s) == L(0));

        // Turned back in the first 40% of the walk-in she stays; later the turn is ignored.
        ClickRelative(s, -2f);
        UnityHost.Seconds(0.2f);
        ClickRelative(s, 2f);
        UnityHost.Seconds(2.5f);
        Assert.True(HeroPos(s) == L(0));
        ClickRelative(s, -2f);
        UnityHost.Seconds(0.6f);
        ClickRelative(s, 2f);
        UnityHost.Seconds(2.5f);
        Assert.True(HeroPos(s) == L(1));

        // In the second half of a walk-out a click chains the next walk-in from the mirrored time; in the first
        // half it is ignored, and at the bottom Down is refused.
        ClickRelative(s, -2f);
        UnityHost.Seconds(1.6f);
        ClickRelative(s, -2f);
        UnityHost.Seconds(0.8f);
        Assert.True(HeroPos(s) == L(3));
        // One click up and one click down, each given 2.5 s, still leave her at L(3).
        ClickRelative(s, 2f);
        UnityHost.Seconds(2.5f);
        ClickRelative(s, -2f);
        UnityHost.Seconds(2.5f);
        Assert.True(HeroPos(s) == L(3));
    }

    [Fact]
    public void Plants_GrowOnlyAtHerLevel_AndStopAtFullGrowth()
    {
        FinalScene s = BuildFight();
        UnityHost.EndScene();
        UnityHost.Seconds(1.2f);

        // She stands at L(0), so plant 1 is not at her level: its clip time stays within 0.02 of
        // 0.
        Stage.Pointer(PlantAt(1), true);
        UnityHost.Seconds(0.5f);
        Stage.Pointer(PlantAt(1), false);
        Assert.InRange(PlantTime(s, 1), 0f, 0.02f);

        // Held past the clip's 2 s the plant stops by itself at its top level and cannot grow further.
        Stage.Pointer(PlantAt(0), true);
        UnityHost.Seconds(2.5f);
        float full = PlantTime(s, 0);
        Assert.InRange(full, 2f, 2.06f);
        // Full growth leaves the clip near its 2 s end with currentLevel 3. A second hold leaves
        // the time unchanged within 0.001.
        Assert.Equal(3, s.plants[0].currentLevel);
        Stage.Pointer(PlantAt(0), false);
        Stage.Pointer(PlantAt(0), true);
        UnityHost.Seconds(0.5f);
        Stage.Pointer(PlantAt(0), false);
        Assert.InRange(PlantTime(s, 0), full - 0.001f, full + 0.001f);

        // She is free again: a click moves her.
        ClickRelative(s, -2f);
        UnityHost.Seconds(1.2f);
        Assert.True(HeroPos(s) == L(1));
    }

    [Fact]
    public void Fireball_OverchargeExplodesWithHit_OnlyOneBallAtATime()
    {
        FinalScene s = BuildFight();
        UnityHost.EndScene();
        UnityHost.Seconds(1.2f);
        Animation hero = s.violettCtrl.animation;

        // Held longer than the 1 s charge, the ball blows up in her hands and a copy of the hit shows there for
        // 1.2 s; letting go then throws nothing.
        Stage.Pointer(HeroPos(s), true);
        // Waits up to 70 frames for any active ParticleSystem. The scene's violettFireballHit is
        // inactive and skipped, so the first one found is the copy placed at the ball.
        Assert.True(UnityHost.RunUntil(() => Object.FindObjectsOfType(typeof(ParticleSystem)).Length > 0, 70));
        FinalViolettFireball ball = Ball();
        GameObject hit = ((ParticleSystem)Object.FindObjectsOfType(typeof(ParticleSystem))[0]).gameObject;
        Assert.True(hit.transform.position == ball.transform.position);
        Assert.False(s.violettFireballHit.activeSelf);
        Assert.True(hero["PlanszaFinal-Hit"].enabled);
        Stage.Pointer(HeroPos(s), false);
        // The release throws nothing: the ball has no velocity.
        Assert.True(ball.rigidbody.velocity == Vector3.zero);
        // After 1.1 s the ball is destroyed and the Hit clip is off, while the copy still shows.
        // 0.12 s later the copy is destroyed too, about 1.2 s after it appeared.
        UnityHost.Seconds(1.1f);
        Assert.True(ball == null);
        Assert.False(hero["PlanszaFinal-Hit"].enabled);
        Assert.True(hit.activeSelf);
        UnityHost.Seconds(0.12f);
        Assert.True(hit == null);
        // Once the overcharge is over, clicks move her again.
        ClickRelative(s, -2f);
        UnityHost.Seconds(2.2f);
        Assert.True(HeroPos(s) == L(1));

        // A new ball once the old one is gone; while it flies a press charges no second one.
        Stage.Pointer(HeroPos(s), true);
        UnityHost.Frames(3);
        ball = Ball();
        Assert.NotNull(ball);
        // The drag and release throw the ball up-right. A new press while it flies must not add a
        // second FinalViolettFireball.
        Stage.Pointer(HeroPos(s) + new Vector3(-0.3f, -0.4f, 0f), true);
        Stage.Pointer(HeroPos(s) + new Vector3(-0.3f, -0.4f, 0f), false);
        Stage.Pointer(HeroPos(s), true);
        UnityHost.Frames(3);
        Assert.Single(Object.FindObjectsOfType(typeof(FinalViolettFireball)));
        Assert.True(ball.rigidbody.velocity.x > 0f);
        Stage.Pointer(HeroPos(s), false);
    }

    [Fact]
    public void Spider_DeveloperKeysDropAndRaiseHerBetweenPoints()
    {
        FinalScene s = BuildFight();
        UnityHost.EndScene();
        Transform spider = s.spiderCtrl.transform;
        // The developer keys need this static flag, and finally clears it for other tests.
        AdventureManager._ISDEVELOPER = true;
        try
        {
            UnityHost.Frame();
            // She starts at points[0] (3, 3). K at the top point leaves her there.
            Assert.True(spider.position == s.spiderCtrl.points[0].position);
            UnityHost.KeyDown(KeyCode.K);
            UnityHost.Seconds(1.2f);
            Assert.True(spider.position == s.spiderCtrl.points[0].position);
            UnityHost.KeyUp(KeyCode.K);
            UnityHost.KeyDown(KeyCode.L);
            // L lowers her toward points[1] at y 1: at 0.5 s she is about halfway, near y 2, and
            // by 1.2 s she is at the point. K then raises her back.
            UnityHost.Seconds(0.5f);
            Assert.InRange(spider.position.y, 1.8f, 2.2f);
            UnityHost.Seconds(0.7f);
            Assert.True(spider.position == s.spiderCtrl.points[1].position);
            UnityHost.KeyUp(KeyCode.L);
            UnityHost.KeyDown(KeyCode.K);
            UnityHost.Seconds(1.2f);
            Assert.True(spider.position == s.spiderCtrl.points[0].position);
        }
        finally
        {
            AdventureManager._ISDEVELOPER = false;
        }
    }
}
