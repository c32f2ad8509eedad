// Stand-in for Unity 4's audio: AudioClip (name and length) and AudioSource (playback position that the host advances
// with unscaled time). No sound is produced.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        /// <summary>Builds a clip of the given length in seconds, as tests and the host need.</summary>
        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }

        public float length { get; private set; }
    }

    /// <summary>
    /// Plays one clip at a time; the host advances time each frame and stops at the clip end.
    /// PlayOneShot sounds are only recorded.
    /// </summary>
    public class AudioSource : Behaviour
    {
        float position;
        readonly List<AudioClip> oneShots = new List<AudioClip>();

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool isPlaying { get; private set; }

        /// <summary>Playback position in seconds, clamped to the clip.</summary>
        public float time
        {
            get { return position; }
            set { position = Mathf.Clamp(value, 0f, clip != null ? clip.length : 0f); }
        }

        /// <summary>Host/test extra: the clips passed to PlayOneShot, in order.</summary>
        public IList<AudioClip> PlayedOneShots { get { return oneShots.AsReadOnly(); } }

        /// <summary>Starts the clip; a source that is already playing restarts from the beginning.</summary>
        public void Play()
        {
            if (clip == null) return;
            if (isPlaying) position = 0f;
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
            position = 0f;
        }

        public void PlayOneShot(AudioClip clip)
        {
            oneShots.Add(clip);
        }

        /// <summary>Advances the playback position by unscaled time.</summary>
        internal void HostStep(float deltaTime)
        {
            if (!isPlaying) return;
            position += deltaTime;
            if (position >= clip.length) Stop();
        }
    }
}
