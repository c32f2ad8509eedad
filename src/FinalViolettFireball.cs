/*
 * A particle-and-light ball with three endings. OnBeginCast, which acts only from Idle, starts
 * emission, and OnCastUpdate scales the particles and the light with a charge from 0 to 1.
 * OnEndCast, which acts only while Growing, stops emission and destroys the object 2 seconds
 * later. Explode fades size, alpha and light over one second before destroying it, and Throw hands
 * it to physics until it leaves a fixed box; Update drives these last two.
 */
using UnityEngine;

public class FinalViolettFireball : MonoBehaviour
{		
	public enum State
	{
		Idle = 0, Growing, OverGrowth, Fire, Hit, Explode, Throw
	}
	
	State state = State.Idle;

	void Awake()
	{
	}

	float currentSize = 0;

	float norm = 0.0f;

	/// <summary>
	/// One base size per particle system, indexed in step, so particleSystems may hold at most four
	/// systems.
	/// </summary>
	float[] particleBaseSize = new float[] { 0.05f, 0.05f, 0.05f, 0.01f };
	ParticleSystem.Particle[] particles = new ParticleSystem.Particle[256];

	void UpdateViolettFireball(float size)
	{
		currentSize = size;
		
		for(int i = 0; i < particleSystems.Length; i++)
		{
			float particleSize = particleBaseSize[i] * size;
			int numParticlesAlive = particleSystems[i].GetParticles(particles);
			for(int j = 0; j < numParticlesAlive; j++)
			{
				particles[j].size = particleSize;
			}
			
			// Apply the particle changes to the particle system
			particleSystems[i].SetParticles(particles, numParticlesAlive);
		}
	}

	public void OnBeginCast()
	{
		if(state == State.Idle)
		{
			// Cancels the pending destroy from an earlier OnEndCast, so a cancelled ball can be
			// charged again.
			CancelInvoke("ObjectFinished");
			SetFireballEmit(true);
			state = State.Growing;
			gameObject.SetActive(true);

			UpdateViolettFireball(0.0f);
		}
	}

	public void OnEndCast()
	{
		if(state == State.Growing)
		{
			state = State.Idle;			
			SetFireballEmit(false);
			Invoke("ObjectFinished", 2.0f);
		}
	}

	void SetFireballEmit(bool state)
	{	
		for(int i = 0; i < particleSystems.Length; i++)
		{
			particleSystems[i].enableEmission = state;
		}		
	}

	void ObjectFinished()
	{	
		Destroy(gameObject);
	}

	void OnGUI()
	{
	}

	public void OnCastUpdate(float normTime, float alpha = -1.0f)
	{
		norm = normTime;
		// The light runs from 0 to 5 as the charge goes from 0 to 1.
		light.intensity = normTime*5.0f;
		UpdateViolettFireball(normTime);
	}

	public void Explode()
	{
		state = State.Explode;

		for(int i = 0; i < particleSystems.Length; i++)
		{
			particleSystems[i].enableEmission = false;
		}

		explodeTime = 1.0f;
	}

	public ParticleSystem[] particleSystems;

	float explodeTime = 1.0f;

	void UpdateExplodedViolettFireball(float size)
	{
		currentSize = size;
		
		for(int i = 0; i < particleSystems.Length; i++)
		{
			float particleSize = particleBaseSize[i] * size;
			int numParticlesAlive = particleSystems[i].GetParticles(particles);
			for(int j = 0; j < numParticlesAlive; j++)
			{
				particles[j].size = particleSize;
				
				Color32 col = particles[j].color;
				// Alpha follows size: size 0.5 gives an alpha of 127.
				col.a = (byte)Mathf.Clamp((int)(size*255), 0x0, 0xff);
				particles[j].color = col;
			}
			
			// Apply the particle changes to the particle system
			particleSystems[i].SetParticles(particles, numParticlesAlive);
		}

		light.intensity = size*5.0f;
	}

	void OnExploded()
	{
		if(state == State.Explode)
		{
			state = State.Idle;
			SetFireballEmit(false);
			ObjectFinished();
		}
	}

	// Update is called once per frame
	void Update ()
	{
		switch(state)
		{
			case State.Explode:
			{
				explodeTime -= Time.deltaTime;
				// Size and alpha fall linearly to zero over one second, and then OnExploded
				// destroys the ball.
				UpdateExplodedViolettFireball(Mathf.Clamp01(explodeTime));

				if(explodeTime < 0.0f)
				{
					OnExploded();
				}

				break;
			}

			case State.Throw:
			{
				if(rigidbody.useGravity)
				{
					// Turns the ball to face along its velocity; Atan2 returns radians, the unit
					// EulerRotation takes.
					float angle = Mathf.Atan2(rigidbody.velocity.y, rigidbody.velocity.x);
					transform.rotation = Quaternion.EulerRotation(0.0f, 0.0f, angle);
				}

				// Outside x from -1.2 to 2.0, or below y -1.4, the throw counts as missed; there
				// is no upper bound on y.
				if(transform.position.x > 2.0f || transform.position.y < -1.4f || transform.position.x < -1.2f)
				{
					OnThrowMissed();
				}

				break;
			}
			
		}
	}

	void OnThrowMissed()
	{
		rigidbody.useGravity = false;
		rigidbody.velocity = Vector3.zero;
		rigidbody.Sleep();
		
		state = State.Idle;
		ObjectFinished();

		Debug.Log("Missed");
	}

	public float power = 2.0f;

	public void Throw(Vector3 dir, float strength)
	{
		state = State.Throw;
		rigidbody.useGravity = true;
		// The impulse is dir times power, so a unit-length dir gives an impulse of size power.
		rigidbody.AddForce(dir*power, ForceMode.Impulse);
	}
}
