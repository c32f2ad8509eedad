// Stand-in for Unity 4's ParticleSystem: an emission switch, a playing flag and a list of live particles that scripts
// read and write back. Particles are not simulated, so none are emitted.
using System.Collections.Generic;

namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public struct Particle
        {
            public float size;
            public Color32 color;
        }

        readonly List<Particle> live = new List<Particle>();

        public bool enableEmission { get; set; } = true;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        /// <summary>Copies up to particles.Length live particles and returns how many were copied.</summary>
        public int GetParticles(Particle[] particles)
        {
            int n = System.Math.Min(particles.Length, live.Count);
            live.CopyTo(0, particles, 0, n);
            return n;
        }

        /// <summary>Replaces the live particles with the first size entries.</summary>
        public void SetParticles(Particle[] particles, int size)
        {
            live.Clear();
            for (int i = 0; i < size; i++) live.Add(particles[i]);
        }
    }
}
