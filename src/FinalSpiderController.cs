/*
 * Moves the spider between the positions in points, one index per level, with 0 at the top. Hit
 * starts the DOWN clip toward the next index, and GoUp starts the GOUP clip toward the previous
 * one. Update then lerps the position by the clip's normalized time until it reaches 1, fades the
 * clip out and stores the new level. Idle loops underneath on a lower layer.
 */
using UnityEngine;

public class FinalSpiderController : MonoBehaviour
{
    public enum State { Idle, Hit, GoUp, Cast }

    public static readonly string IDLE1 = "Idle1";
    public static readonly string DOWN = "Down";
    public static readonly string GOUP = "Up";

    public Transform[] points;
    private FinalScene scene;
    private Animation spiderAnim;
    private int currentLevel;
    private int nextLevel;
    private State state;

    void Awake()
    {
        spiderAnim = animation;
        state = State.Idle;

        spiderAnim[IDLE1].wrapMode = WrapMode.Loop;
        // Layer -1 sits below the default layer 0. DOWN and GOUP, blended to full weight,
        // therefore override the idle loop.
        spiderAnim[IDLE1].layer = -1;
        // ClampForever keeps these states enabled with normalizedTime rising past 1, which the
        // Update checks depend on.
        spiderAnim[DOWN].wrapMode = WrapMode.ClampForever;
        spiderAnim[GOUP].wrapMode = WrapMode.ClampForever;

        spiderAnim.Play(IDLE1);
    }

    public void OnInitialize(FinalScene scene)
    {
        this.scene = scene;

        spiderAnim["Idle1"].layer = -1;
        spiderAnim["Idle1"].wrapMode = WrapMode.Loop;
        spiderAnim.Play("Idle1");

        currentLevel = 0;
        // Each initialization puts the spider back on the first point.
        transform.position = points[currentLevel].position;
    }
	
	void Update ()
	{
	    switch (state)
	    {
            case State.Idle:
	            if (AdventureManager.IsDeveloper)
	            {
	                if (Input.GetKeyDown(KeyCode.L)) { Hit(); }
	                if (Input.GetKeyDown(KeyCode.K)) { GoUp(); }
	            }
	            break;

            case State.Hit:
	            // Position follows clip progress, e.g. halfway between the two points at
	            // normalizedTime 0.5.
	            transform.position = Vector3.Lerp(points[currentLevel].position, points[nextLevel].position, spiderAnim[DOWN].normalizedTime);
	            if (spiderAnim[DOWN].normalizedTime >= 1f)
	            {
	                OnHitFinished();
	            }
	            break;

            case State.GoUp:
	            transform.position = Vector3.Lerp(points[currentLevel].position, points[nextLevel].position, spiderAnim[GOUP].normalizedTime);
	            if (spiderAnim[GOUP].normalizedTime >= 1f)
	            {
	                OnGoUpFinished();
	            }
	            break;
	    }
	}

    void OnGUI()
    {
    }

    void OnHitFinished()
    {
        state = State.Idle;
        // Fading DOWN to weight 0 lets the idle loop show again.
        spiderAnim.Blend(DOWN, 0);
        currentLevel = nextLevel;
    }

    public bool Hit()
    {
        // At the last point there is no lower level, so the hit is refused.
        if (currentLevel + 1 == points.Length)
        {
            return false;
        }

        nextLevel = currentLevel + 1;
        animation.Rewind(DOWN);
        animation.Blend(DOWN, 1f);
        state = State.Hit;
        return true;
    }

    public bool GoUp()
    {
        // Level 0 is the top, so she cannot go up further.
        if (currentLevel == 0)
        {
            return false;
        }

        nextLevel = currentLevel - 1;
        animation.Rewind(GOUP);
        animation.Blend(GOUP, 1f);
        state = State.GoUp;
        return true;
    }

    void OnGoUpFinished()
    {
        state = State.Idle;
        spiderAnim.Blend(GOUP, 0f);
        currentLevel = nextLevel;
    }
}
