/*
 * Starts or stops emission on every listed particle system; stopping leaves live particles in
 * place until they expire.
 */
using UnityEngine;

public class KranParticle : MonoBehaviour 
{
	public ParticleSystem[] particle;
	
	public void StartParticle()
	{
		for (int i = 0; i < particle.Length; i++) 
		{
			particle[i].enableEmission = true;
			particle[i].Play();
		}
	}
	
	public void StopParticle()
	{
		for (int i = 0; i < particle.Length; i++) 
		{
			particle[i].enableEmission = false;
		}
	}
}
