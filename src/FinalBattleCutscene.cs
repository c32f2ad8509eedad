/*
 * Plays the final battle as one coroutine that Start launches. Each step waits on a fixed delay,
 * on an animation state ending or passing a normalized time, or on a movement condition before
 * moving on. Violett enters and casts a fireball that knocks Pajeczyca down and sinks her to y
 * -1.20. She then runs along WalkPoints with CamFollow copying her position, casts again, and
 * plays Camera.main's animation and shows Wyladowanie. Sounds are taken from clips at fixed
 * indices 0 to 6, so clips needs at least seven entries, and Punkty needs at least two.
 */
using UnityEngine;
using System.Collections;
using System;
public class FinalBattleCutscene : MonoBehaviour {
    public static readonly String WALK_IN = "PlanszaFinal-WejscieDoRory";
    public static readonly String WALK_OUT = "PlanszaFinal-WyjscieZRury";
    public static readonly String WALK = "PlanszaFinal-Run";
    public static readonly String GROWTH = "PlanszaFinal-Growth";
    public static readonly String HIT = "PlanszaFinal-Hit";
    public static readonly String IDLE1 = "PlanszaFinal-Idle1";
    public static readonly String IDLE2 = "PlanszaFinal-Idle2";
    public static readonly String STRONG_CAST = "PlanszaFinal-StrongCast";
    public GameObject Violett;
    public GameObject Pajeczyca;
    public Transform[] Punkty;
    public GameObject Wyladowanie;
    public GameObject ViolettFireballPrefab;
    public ParticleSystem[] violettSpells;
    public GameObject ViolettFireballHit;
    public AudioSource audioSrc;
    public AudioClip[] clips;
    public Transform[] WalkPoints;
    public Transform CamFollow;
    public float runspeed = 0.4f;
    /// <summary>
    /// Index of the WalkPoints entry Violett is heading for. It starts at 1 because the run begins
    /// with her placed on WalkPoints[0].
    /// </summary>
    private int currentPoint = 1;

    // Use this for initialization
    void Start () {
        StartCoroutine("FinalBattle");
    }
    IEnumerator FinalBattle() {
        Debug.Log("---> Final battle START");
        yield return new WaitForSeconds(2);
        audioSrc.PlayOneShot(clips[0]);
        Pajeczyca.animation.CrossFade("Taunt");
        Pajeczyca.animation.CrossFadeQueued("Idle2");
        yield return new WaitForSeconds(2);

        Violett.animation.Rewind(WALK_IN);
        Violett.animation.Stop(IDLE1);
        Violett.animation.Stop(IDLE2);
        Violett.animation.CrossFade(WALK_IN, 0, PlayMode.StopAll);
        // The state stays enabled while the clip plays, so this waits until WALK_IN has run to its
        // end and been stopped. Only then is she moved to Punkty[1].
        while (Violett.animation[WALK_IN].enabled) {
            yield return 0;
        }
        audioSrc.PlayOneShot(clips[5]);
        Violett.transform.position = Punkty[1].position;

        Violett.animation.Rewind(WALK_OUT);
        Violett.animation.CrossFade(WALK_OUT, 0, PlayMode.StopAll);
        Violett.animation.CrossFadeQueued(IDLE1);
        yield return new WaitForSeconds(1);


        Violett.animation.Rewind(GROWTH);
        Violett.animation.CrossFade(GROWTH);
        //Projectile
        SetSpellActive(true);
        audioSrc.PlayOneShot(clips[4]);
        // The fireball spawns slightly right of and above Violett's pivot. It is created at the
        // start of GROWTH but only shown once GROWTH reaches 60 % of its length.
        Vector3 fireballPos = Violett.transform.position + new Vector3(0.02f, 0.18f, 0);
        GameObject violettFireball = Instantiate(ViolettFireballPrefab, fireballPos, Quaternion.identity) as GameObject;
        while (Violett.animation[GROWTH].normalizedTime < 0.6f) {
            yield return 0;
        }
        violettFireball.SetActive(true);

        Violett.animation.Rewind(STRONG_CAST);
        Violett.animation.CrossFade(STRONG_CAST);
        // The cast releases at 70 % of STRONG_CAST. The emission is switched off there and the
        // fireball's own clip starts.
        while (Violett.animation[STRONG_CAST].normalizedTime < 0.7f) {
            yield return 0;
        }
        audioSrc.PlayOneShot(clips[3]);
        SetSpellActive(false);
        violettFireball.animation.Play();
        // Looks up the state of the fireball's default clip and waits for 0.334 s of it. If there
        // is no such state, or the clip stops early, the wait ends at once.
        AnimationState state = violettFireball.animation[violettFireball.animation.clip.name];
        while (state != null && state.enabled && state.time < 0.334f) {
            yield return 0;
        }
        violettFireball.SetActive(false);
        // The hit effect is placed at the fireball's first child. It is parented to Pajeczyca so
        // it follows her as she drops, and the object is destroyed after 1.2 s.
        ViolettFireballHit.transform.position = violettFireball.transform.GetChild(0).transform.position;
        ViolettFireballHit.SetActive(true);
        ViolettFireballHit.transform.parent = Pajeczyca.transform;
        Destroy(ViolettFireballHit, 1.2f);
        audioSrc.PlayOneShot(clips[2]);
        Pajeczyca.animation.CrossFade("Down");

        AnimationState downstate = Pajeczyca.animation["Down"];
        // WrapMode.Once lets the Down state disable itself at the end, which ends this loop. While
        // it plays, she is lowered from her starting height in proportion to its progress, e.g.
        // 0.03 units at normalizedTime 0.5 and 0.06 at the end.
        downstate.wrapMode = WrapMode.Once;
        Vector3 pajpos = Pajeczyca.transform.position;
        while (downstate.enabled) {
            Vector3 pos = pajpos;
            pos.y -= downstate.normalizedTime * 0.06f;
            Pajeczyca.transform.position = pos;
            yield return 0;
        }
        Pajeczyca.animation["Dazzed"].wrapMode = WrapMode.PingPong;
        Pajeczyca.animation.CrossFadeQueued("Dazzed");
        float targetY = -1.20f;

        audioSrc.PlayOneShot(clips[1]);
        Vector3 pajeczycaPos = Vector3.zero;
        // Sinks her at 1 unit per second until y is at or below -1.20. The do-while moves her at
        // least one frame, e.g. starting from y -0.06 takes about 1.14 s.
        do {
            pajeczycaPos = Pajeczyca.transform.position;
            pajeczycaPos.y -= Time.deltaTime;
            Pajeczyca.transform.position = pajeczycaPos;
            yield return 0;
        }
        while (pajeczycaPos.y > targetY);

        Violett.animation.Rewind(WALK_IN); 
        Violett.animation.Stop(IDLE1); 
        Violett.animation.Stop(IDLE2); 
        Violett.animation.CrossFade(WALK_IN, 0, PlayMode.StopAll); 
        while (Violett.animation[WALK_IN].enabled) {
            yield return 0;
        }
        audioSrc.PlayOneShot(clips[5]);
        Violett.transform.position = WalkPoints[0].position;

        //Run run run

        Violett.animation[WALK].wrapMode = WrapMode.Loop;
        Violett.animation.Play(WALK);
        // Each frame moves Violett runspeed units per second toward the current waypoint, e.g.
        // 0.008 units in a 0.02 s frame at 0.4. When the distance grows compared with the start of
        // the frame, she has overshot, so the next point becomes the target. After the last point
        // she is snapped onto it and the loop ends.
        while (true) {
            float prevdist = Vector3.Distance(Violett.transform.position, WalkPoints[currentPoint].position);
            Vector3 dir = -(Violett.transform.position - WalkPoints[currentPoint].position).normalized;
            Violett.transform.position += dir * Time.deltaTime * runspeed;
            // The camera target is moved with her every frame of the run.
            CamFollow.transform.position = Violett.transform.position;
            float currdist = Vector3.Distance(Violett.transform.position, WalkPoints[currentPoint].position);
            if (currdist > prevdist) {
                Debug.Log("Next Point " + currentPoint);
                currentPoint++;
            }

            if (currentPoint >= WalkPoints.Length) {
                Violett.transform.position = WalkPoints[currentPoint - 1].position;
                break;
            }
            yield return 0;
        }

        // Fades the looping run out while IDLE2 and then IDLE1 take over.
        Violett.animation.Blend(WALK, 0);
        Violett.animation.CrossFade(IDLE2);
        Violett.animation.CrossFadeQueued(IDLE1);
        yield return new WaitForSeconds(2);



        Violett.animation.Rewind(GROWTH);
        Violett.animation.CrossFade(GROWTH);
        SetSpellActive(true);
        audioSrc.PlayOneShot(clips[6]);

        while (Violett.animation[GROWTH].normalizedTime < 0.6f) {
            yield return 0;
        }

        Violett.animation.Rewind(STRONG_CAST);
        Violett.animation.CrossFade(STRONG_CAST);
        // The second cast fires earlier than the first, at 30 % of STRONG_CAST.
        while (Violett.animation[STRONG_CAST].normalizedTime < 0.3f) {
            yield return 0;
        }

        SetSpellActive(false);
        Camera.main.animation.Play();

        Wyladowanie.SetActive(true);
        yield return new WaitForSeconds(2.5f);
        // Waits 2.5 s for the effect to play, then hands over to SetMovieLocation with
        // Location.Menu and "Outro".
        AdventureScene.Instance.SetMovieLocation(Location.Menu, "Outro");

        Debug.Log("---> Final battle END");

    }
    /// <summary>
    /// Switches emission on or off for every particle system in violettSpells. Turning it off stops
    /// new particles without removing ones already emitted.
    /// </summary>
    protected void SetSpellActive(bool state) {
        for (int i = 0; i < violettSpells.Length; i++) {
            violettSpells[i].enableEmission = state;
        }
    }
}
