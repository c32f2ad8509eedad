/*
 * Scrubs one plant's Rozwijanie clip by hand to show growth levels 0 to 3. levelsAnimationTimes
 * maps each level to a time in the clip. Update moves animationTime toward the time of nextLevel,
 * writes it into the animation state and samples it. Grow and Wither step nextLevel for timed
 * changes. Holding a click puts the plant in UserGrowing, where growth speed follows the scene's
 * plantGrowthCurve and Violett's controller is fed the progress. Release, or reaching the clip's
 * end, ends that growth through the scene.
 */
using UnityEngine;

public class FinalShieldingPlant : MonoBehaviour
{
    public enum State { Idle, Growing, Withering, UserGrowing }

    public int currentLevel;
    public int nextLevel;
    /// <summary>
    /// Entries are fractions of the clip length, one per level. Awake turns them into seconds in
    /// place.
    /// </summary>
    public float[] levelsAnimationTimes = new float[] { 0f, 0.35f, 0.5f, 1f };
    [System.NonSerialized] public int index;
    public State state;

    private Animation anim;
    public static readonly string ROZWIJANIE = "Rozwijanie";
    private AnimationState animState;
    private float animationTime;
    private float animationLength;
    private BroadcastCollider bcol;
    private FinalScene scene;

    void Awake()
    {
        anim = animation;
        animState = anim[ROZWIJANIE];
        animationLength = animState.length;
        // ClampForever keeps the state valid past the end, so any animationTime samples a held
        // pose.
        animState.wrapMode = WrapMode.ClampForever;
        for (int i = 0; i < levelsAnimationTimes.Length; i++)
        {
            // E.g. with a 2 s clip the times become 0, 0.7, 1 and 2 s.
            levelsAnimationTimes[i] *= animState.length;
        }

        bcol = GetComponent<BroadcastCollider>();
    }

    public void OnInitialize(FinalScene scene, int index)
    {
        this.scene = scene;
        this.index = index;
        // The clip is started only so its state is active. From then on its time is set directly
        // and sampled, not advanced by playback.
        anim.Play(animState.name);
        SetPlantLevel(0);

        bcol.cursor = AdventureItemHintIcon.Plant;
        bcol.Input += new BroadcastCollider.InputEventHandler(bcol_Input);
    }

    void bcol_Input(InputPhase inputPhase, BroadcastCollider broadcastCollider)
    {
        switch (inputPhase)
        {
            case InputPhase.InputBegan:
                RequestPlantGrowth();
                break;
            case InputPhase.InputEnded:
                StopPlantGrowth();
                break;
        }
    }

    public void RequestPlantGrowth()
    {
        // Growing by hand is refused once the clip has reached its end.
        if(scene.CanGrowPlant(this) && animationTime < animationLength)
        {
            scene.StartGrowPlant(this);
            state = State.UserGrowing;
        }
    }

    public void StopPlantGrowth()
    {
        if (state == State.UserGrowing)
        {
            scene.EndGrowPlant(this);
            state = State.Idle;
        }
    }

    public void SetPlantLevel(int level)
    {
        // Out-of-range levels are clamped, e.g. level 7 with four entries becomes 3.
        currentLevel = Mathf.Clamp(level, 0, levelsAnimationTimes.Length - 1);
        nextLevel = currentLevel;
        animationTime = levelsAnimationTimes[currentLevel];
        anim.Sample();

        state = State.Idle;
    }

    public bool IsShieldingViolett()
    {
        // Any level above 0 counts as shielding.
        return currentLevel > 0;
    }

    public bool Grow()
    {
        // Repeated calls can raise nextLevel by several steps while one growth is running. Update
        // compares only against nextLevel, so currentLevel jumps straight to it, e.g. from 0 to 2.
        if (nextLevel >= levelsAnimationTimes.Length - 1)
        {
            return false;
        }
        else
        {
            nextLevel++;
            state = State.Growing;
            return true;
        }
    }
    
    public bool Wither()
    {
        if (nextLevel <= 0)
        {
            return false;
        }
        else
        {
            nextLevel--;
            state = State.Withering;
            return true;
        }
    }

    void Update()
    {
        if (AdventureManager.IsDeveloper)
        {
            if (Input.GetKeyDown(KeyCode.RightArrow)) { Grow(); }
            if (Input.GetKeyDown(KeyCode.LeftArrow)) { Wither(); }
        }

        switch (state)
        {
            case State.Growing:
                // Advances at real time until the target level's time is reached, then clamps to
                // it and settles there.
                animationTime += Time.deltaTime;
                if (animationTime >= levelsAnimationTimes[nextLevel])
                {
                    animationTime = levelsAnimationTimes[nextLevel];
                    currentLevel = nextLevel;
                    state = State.Idle;
                }
                break;
            case State.Withering:
                animationTime -= Time.deltaTime;
                if (animationTime < levelsAnimationTimes[nextLevel])
                {
                    animationTime = levelsAnimationTimes[nextLevel];
                    currentLevel = nextLevel;
                    state = State.Idle;
                }
                break;
            case State.UserGrowing:
                // Progress through the whole clip, from 0 to 1, picks the speed factor from the
                // curve. A curve value of 0.5 grows at half of real time.
                float localtime = Mathf.Clamp01(animationTime/animationLength);
                animationTime += Time.deltaTime * scene.plantGrowthCurve.Evaluate(localtime);
                // Each level time the held growth passes is reached, as in Growing.
                if (nextLevel < levelsAnimationTimes.Length - 1 && animationTime >= levelsAnimationTimes[nextLevel + 1])
                    currentLevel = ++nextLevel;
                // Violett's controller receives the same 0 to 1 progress each frame while the
                // plant is held.
                scene.violettCtrl.UpdateGrowth(localtime);
                if(animationTime > animationLength)
                {
                    // Passing the clip length ends the hold through the scene and returns the
                    // plant to Idle.
                    StopPlantGrowth();
                }
                break;
        }

        // This runs in every state, so an idle plant keeps showing the pose for its current time.
        animState.time = animationTime;
        anim.Sample();
    }
}
