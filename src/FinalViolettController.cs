/*
 * Drives the final scene's character through a state machine that FinalSceneUpdate runs each
 * frame. The character idles, walks out of or into the positions in levels, scrubs a growth clip
 * toward a value set from outside, or charges, throws or explodes a fireball obtained from the
 * scene. Input comes from the BroadcastCollider wired up in Awake: a press starts a cast when the
 * scene allows it, drag events record a start and an end point, and release throws the ball along
 * their difference. OnInitialize supplies the FinalScene, configures the clips and starts a
 * walk-out at level 0.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class FinalViolettController : MonoBehaviour
{
	/// <summary>
	/// Filled by FindAnims with each state whose name contains "PlanszaFinal"; the debug keys cycle
	/// through it and play entries from it.
	/// </summary>
	public string[] clipNames;
	
	public static readonly string WALK_IN = "PlanszaFinal-WejscieDoRory";
	public static readonly string WALK_OUT = "PlanszaFinal-WyjscieZRury";
	public static readonly string GROWTH = "PlanszaFinal-Growth";
	public static readonly string HIT = "PlanszaFinal-Hit";
	public static readonly string IDLE1 = "PlanszaFinal-Idle1";
	public static readonly string IDLE2 = "PlanszaFinal-Idle2";
	
	/// <summary>
	/// Anchor objects, one per position; EnterLevel moves the character to levels[currentLevel],
	/// and the move checks keep the index in range.
	/// </summary>
	public GameObject[] levels;
	public int currentLevel = 0;
	public int nextLevel = 0;
	
	public Transform followTarget;

	Animation violettAnim;

	public enum State
	{
		Idle = 0, WalkingIn, WalkingOut, GrowPlant, CastBall, BallExplode
	}

	public State state = State.Idle;
	
	FinalScene scene;

	void Awake()
	{
		violettAnim = animation;
		bcoll = GetComponent<BroadcastCollider>();
		bcoll.Input += bcoll_Input;
		bcoll.DragInput += bcoll_DragInput;
	}

	void Start()
	{
		SetSpellActive(false);
	}

	public void OnInitialize(FinalScene scene)
	{
		this.scene = scene;

		FindAnims();
		
		// Layer -1 sits below the default layer 0, so walk, growth and hit clips override the idle
		// loops while they play.
		violettAnim[IDLE1].layer = -1;
		violettAnim[IDLE1].wrapMode = WrapMode.Loop;
		violettAnim[IDLE2].layer = -1;
		violettAnim[IDLE2].wrapMode = WrapMode.Loop;
		
		violettAnim[GROWTH].wrapMode = WrapMode.Loop;
		violettAnim[GROWTH].speed = 0.3f;

		violettAnim.Play(IDLE1);

		SetSpellActive(false);

		// Starts a walk-out at position 0, so the state stays WalkingOut until that clip ends.
		EnterLevel(0);
	}

	bool startDrag = false;
	Vector3 startDragPoint;
	Vector3 lastDragPos;

	private void bcoll_DragInput(Vector3 position, BroadcastCollider broadcastCollider)
	{
		// FocusOn sets startDrag, so the first drag event after focus records the start point and
		// later events record the end point.
		if(startDrag)
		{
			startDragPoint = position;
			startDrag = false;
		}
		else
		{
			lastDragPos = position;
		}
	}

	private void bcoll_Input(InputPhase inputPhase, BroadcastCollider broadcastCollider)
	{
		switch(inputPhase)
		{
		case InputPhase.FocusOn:
			bcoll.cursor = state == State.Idle ? 
				AdventureItemHintIcon.Grab :
				AdventureItemHintIcon.Arrow;
			startDrag = true;
			break;
		case InputPhase.InputBegan:
			bcoll.cursor = state == State.Idle ? 
				AdventureItemHintIcon.Grab : 
				AdventureItemHintIcon.Arrow;

			if(scene.CanCastBall())
			{ 
			  CastBall();
			}		
			break;

		case InputPhase.InputEnded:
			lastDragPos.z = 0;	
			// Start minus end points against the drag, slingshot-style: start (0,0) and end
			// (0.3,-0.4) give delta (-0.3,0.4), magnitude 0.5 and direction (-0.6,0.8).
			Vector3 delta = startDragPoint - lastDragPos;
			delta.z = 0;
			float deltaMag = delta.magnitude;
			Vector3 deltaDir = delta.normalized;

			Debug.Log("Fireball, dir: " + deltaDir.x + ", " + deltaDir.y + " :: " + deltaMag.ToString());
			bcoll.cursor = AdventureItemHintIcon.Arrow;
			ThrowBall(deltaDir, deltaMag);
			break;
		}

	}

	void FindAnims()
	{
		System.Collections.Generic.List<string> clips = new System.Collections.Generic.List<string>();

		foreach(AnimationState state in violettAnim)
		{
			if(state.name.Contains("PlanszaFinal"))
			{
				clips.Add(state.name);
			}			
		}

		clipNames = clips.ToArray();
	}

	// Update is called once per frame
	void Update ()
	{
		if(AdventureManager.IsDeveloper)
		{
			DebugUpdate();
		}

		FinalSceneUpdate();
	}

	/// <summary>
	/// Sets each live particle to its system's base size times size; size 0.5 gives 0.025 for the
	/// first three systems and 0.005 for the fourth.
	/// </summary>
	void UpdateViolettFireball(float size)
	{
		currentSize = size;

		for(int i = 0; i < violettFireball.Length; i++)
		{
			float particleSize = violettFireballBaseSize[i] * size;
			int numParticlesAlive = violettFireball[i].GetParticles(particles);
			for(int j = 0; j < numParticlesAlive; j++)
			{
				particles[j].size = particleSize;
			}

			// Apply the particle changes to the particle system
			violettFireball[i].SetParticles(particles, numParticlesAlive);
		}
	}

	/// <summary>
	/// One base size per violettFireball system, indexed in step, so that array may hold at most
	/// four systems.
	/// </summary>
	float[] violettFireballBaseSize = new float[] { 0.05f, 0.05f, 0.05f, 0.01f };
	ParticleSystem.Particle[] particles = new ParticleSystem.Particle[256];

	public float fireballSize = 1.0f;

	void DebugUpdate()
	{
		if(Input.GetKey(KeyCode.P) || Input.GetKey(KeyCode.O))
		{
			fireballSize += (Input.GetKey(KeyCode.O) ? -1 : 1)*Time.deltaTime;
			fireballSize = Mathf.Clamp01(fireballSize);

			UpdateViolettFireball(fireballSize);
		}

		if(Input.GetKeyDown(KeyCode.LeftBracket))
		{
			if(--clipIdx < 0)
				clipIdx = clipNames.Length - 1;

			Debug.Log("Selected clip: " + clipNames[clipIdx]);
		}
		
		if(Input.GetKeyDown(KeyCode.RightBracket))
		{
			if(++clipIdx >= clipNames.Length)
				clipIdx = 0;
			
			Debug.Log("Selected clip: " + clipNames[clipIdx]);
		}

		if(Input.GetKeyDown(KeyCode.Return))
		{
			Debug.Log("Playing clip: " + clipNames[clipIdx]);

			if(Input.GetKey(KeyCode.LeftShift))
			{
				violettAnim.Play(clipNames[clipIdx]);
			}
			else
			{
				violettAnim.CrossFade(clipNames[clipIdx]);
			}
		}
	}

	/// <summary>
	/// Only records the request; FinalSceneUpdate acts on it in the next frame or drops it in its
	/// final reset.
	/// </summary>
	public void RequestMove(Direction dir)
	{
		walkDirRequest = dir;
	}

	int clipIdx = 0;

	public enum Direction
	{
		None = 0, Up, Down
	}

	float currentSize = 0;
	// Direction dir, UP/DOWN
	Direction walkDir = Direction.None;
	Direction walkDirRequest = Direction.None;

	AnimationState waitForEndState = null;

	void FinalSceneUpdate()
	{
		switch(state)
		{
			case State.Idle:
			{
				if(walkDirRequest == Direction.Down)
				{
					walkDirRequest = Direction.None;

					if(currentLevel < levels.Length - 1)
					{
						walkDir = Direction.Down;
						ChangeLevel(currentLevel + 1);
					}
				}

				if(walkDirRequest == Direction.Up)
				{
					walkDirRequest = Direction.None;

					if(currentLevel > 0)
					{
						walkDir = Direction.Up;
						ChangeLevel(currentLevel - 1);
					}					
				}
			}
			break;

			case State.WalkingOut:
			{
				if(WaitStatesComplete())
				{
					state = State.Idle;
					waitForEndState = null;
				}
				else
				if(walkDirRequest == Direction.Down)
				{
					walkDirRequest = Direction.None;
					
					if(currentLevel < levels.Length - 1)
					{
						walkDir = Direction.Down;
						// Interrupting a walk-out starts the walk-in at the mirrored point: a
						// walk-out at normalizedTime 0.3 gives a walk-in from 0.7.
						ChangeLevel(currentLevel + 1, 1.0f - waitForEndState.normalizedTime);
					}
				}							
				else
				if(walkDirRequest == Direction.Up)
				{
					walkDirRequest = Direction.None;
					
					if(currentLevel > 0)
					{
						walkDir = Direction.Up;
						ChangeLevel(currentLevel - 1, 1.0f - waitForEndState.normalizedTime);
					}					
				}
			}
			break;

			case State.WalkingIn:
			{
				if(WaitStatesComplete())
				{
					EnterLevel(nextLevel);
				}
				else
				if(((walkDirRequest == Direction.Down && walkDir == Direction.Up) || 
				   (walkDirRequest == Direction.Up && walkDir == Direction.Down)))
				{
					walkDir = walkDirRequest;
					walkDirRequest = Direction.None;
					nextLevel = currentLevel;

					EnterLevel(currentLevel, 1.0f - waitForEndState.normalizedTime);
				}
			}		
			break;

			case State.GrowPlant:
			{
				// Eases toward the target, capped at 0.7, closing deltaTime*5 of the gap each
				// frame (about 8% at 60 fps).
				growthTime = Mathf.Lerp(growthTime, Mathf.Clamp(targetGrowthTime, 0.0f, 0.7f), Time.deltaTime*5.0f) ;
				violettAnim[GROWTH].normalizedTime = growthTime;
			}
			break;

			case State.CastBall:
			{
				// castTime advances at a rate shaped by the scene curve at the current progress;
				// currentCastTime trails it and drives the visuals.
				float castTimeUI = Mathf.Clamp01(castTime/castLength);
				castTime += Time.deltaTime*scene.violettBallCurve.Evaluate(castTimeUI);
				currentCastTime = Mathf.Lerp(currentCastTime, castTime, Time.deltaTime*10.0f);

				castTimeUI = Mathf.Clamp01(currentCastTime/castLength);
				// Only the first 70% of the clip is used; Sample applies the pose in this frame.
				castState.normalizedTime = castTimeUI*0.7f;
	
				violettAnim.Sample();

				fireball.OnCastUpdate(castTimeUI);
				
				// The raw castTime decides the explosion: with a flat curve of 1 and a 2-second
				// clip, an unthrown ball explodes after about 2 seconds.
				if(castTime > castLength)
				{
					BallExplode();
				}
			}
			break;

			case State.BallExplode:
			{
				if(!violettAnim[HIT].enabled)
				{					
					OnBallExploded();
					return;
				}
			}
			break;
				
		}

		walkDirRequest = Direction.None;
	}

	/// <summary>
	/// A non-looping legacy clip disables its state when it ends, so this turns true at that point;
	/// waitForEndState must already be set.
	/// </summary>
	bool WaitStatesComplete()
	{
		if(waitForEndState.enabled)
		{
			return false;
		}

		return true;
	}

	void EnterLevel(int level, float normTime = -1.0f)
	{
		state = State.WalkingOut;
		currentLevel = level;
		nextLevel = level;

		// At levels 0 and 3 the follow target rides on violettROOT at a fixed offset; elsewhere it
		// is detached, so its localPosition is a world position.
		if(level == 0 || level == 3)
		{
			followTarget.parent = violettROOT;
			followTarget.localRotation = Quaternion.identity;
			followTarget.localScale = Vector3.one;			
			followTarget.localPosition = new Vector3(-0.4f, 0.4f, 0.2f);
		}
		else
		{
			followTarget.parent = null;
			followTarget.localRotation = Quaternion.identity;
			followTarget.localScale = Vector3.one;
			followTarget.localPosition = Vector3.left*0.3f;
		}

		transform.position = levels[currentLevel].transform.position;

		violettAnim.Rewind(WALK_OUT);
		if(normTime >= 0.0f)
		{
			violettAnim[WALK_OUT].normalizedTime = normTime;
			violettAnim.Play(WALK_OUT, PlayMode.StopAll);
		}
		else
		{
			violettAnim.Play(WALK_OUT, PlayMode.StopAll);
		}

		// Idle is on layer -1, so this fade leaves the walk-out on layer 0 playing until it ends.
		violettAnim.CrossFade(IDLE1, 0.2f);

		waitForEndState = violettAnim[WALK_OUT];
	}

	void ChangeLevel(int level, float normTime = -1.0f)
	{
		nextLevel = level;

		state = State.WalkingIn;

		violettAnim.Rewind(WALK_IN);
		
		if(normTime >= 0.0f)
		{
			violettAnim[WALK_IN].normalizedTime = normTime;
			violettAnim.CrossFade(WALK_IN, 0.0f, PlayMode.StopAll);
		}
		else
		{
			violettAnim.CrossFade(WALK_IN, 0.0f);
		}

		// Idles on layer -1 are not stopped by the default same-layer cross-fade, so they are
		// stopped here.
		violettAnim.Stop(IDLE1);
		violettAnim.Stop(IDLE2);

		waitForEndState = violettAnim[WALK_IN];
	}

	float growthTime = 0.0f;
	float targetGrowthTime = 0.0f;	

	public Transform violettROOT;

	public bool CanGrowPlant()
	{
		return true;
	}

	/// <summary>
	/// targetGrowthTime is not reset, so the clip eases toward the last value given to
	/// UpdateGrowth.
	/// </summary>
	public void StartGrowPlant()
	{
		state = State.GrowPlant;		
		violettAnim.Rewind(GROWTH);
		violettAnim.Blend(GROWTH);
		growthTime = 0.0f;

		SetSpellActive(true);
	}

	public void EndGrowPlant()
	{	
		state = State.Idle;
		violettAnim.Blend(GROWTH, 0.0f);

		SetSpellActive(false);
	}

	public bool CanMove()
	{
		// True when idle, in the first 40% of a walk-in (excluding 0), or in the second half of a
		// walk-out: a walk-out at 0.6 allows a move, one at 0.3 does not.
		if(state == State.Idle || (state == State.WalkingIn && waitForEndState.normalizedTime <= 0.4f && waitForEndState.normalizedTime > 0.0f)
			|| (state == State.WalkingOut && waitForEndState.normalizedTime >= 0.5f))
		{
			return true;
		}

		return false;
	}

	public void UpdateGrowth(float normTime)
	{
		targetGrowthTime = normTime;
	}

	float castTime = 0.0f;
	float castLength = 1.0f;

	float currentCastTime = 0.0f;

	AnimationState castState;

	FinalViolettFireball fireball;

	protected void CastBall()
	{
		if(scene.CanCastBall())
		{
			fireball = scene.GetFireball();
			state = State.CastBall;
			// The cast reuses the growth clip; ClampForever keeps its state enabled at the end,
			// and normalizedTime is driven by hand each frame.
			castState = violettAnim[GROWTH];

			castState.speed = 0.3f;
			castState.wrapMode = WrapMode.ClampForever;
			castLength = castState.length;
			castTime = 0.0f;
			currentCastTime = 0.0f;

			violettAnim.Rewind(GROWTH);
			violettAnim.Blend(GROWTH);
			fireball.OnBeginCast();
			fireball.OnCastUpdate(0.0f);

			SetSpellActive(true);

			Vector3 pos = transform.position;
			pos.x += 0.02f;
			pos.y += 0.18f;

			fireball.transform.position = pos;
		}
	}

	/// <summary>
	/// Cancels a charge without throwing; OnEndCast makes the ball destroy itself 2 seconds later.
	/// </summary>
	protected void CastEnd()
	{
		if(state == State.CastBall)
		{
			state = State.Idle;
			violettAnim.Blend(GROWTH, 0.0f, 0.1f);
			fireball.OnEndCast();

			SetSpellActive(false);
		}
	}

	protected void ThrowBall(Vector3 dir, float strength)
	{
		if(state == State.CastBall)
		{
			state = State.Idle;
			violettAnim.Blend(GROWTH, 0.0f, 0.1f);
			fireball.Throw(dir, strength);

			SetSpellActive(false);
		}
	}

	/// <summary>
	/// The state stays BallExplode until the hit clip stops, and then OnBallExploded hands the ball
	/// back to the scene.
	/// </summary>
	protected void BallExplode()
	{
		state = State.BallExplode;
		fireball.Explode();

		violettAnim.Rewind(HIT);
		violettAnim.Blend(HIT);

		scene.InstantiateViolettHit(fireball.transform.position);
	}

	protected void OnBallExploded()
	{
		state = State.Idle;
		scene.EndCast(fireball);
		fireball = null;

		SetSpellActive(false);
	}
	

	protected void SetSpellActive(bool state)
	{
		for(int i = 0; i < violettSpells.Length; i++)
		{
			violettSpells[i].enableEmission = state;
		}
	}
	BroadcastCollider bcoll;
	public ParticleSystem[] violettSpells;
	public ParticleSystem[] violettFireball;

}
