// Stand-in for UnityEngine.AudioClip and AudioSource (Unity engine stand-in, see README.md): no
// sound device; a source keeps the list of clips it was told to play, for the host to read.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        /// <summary>A blank clip of that name: no samples are kept, there being no sound device.</summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name };
        }
    }

    public sealed class AudioSource : Behaviour
    {
        /// <summary>The clips played, oldest first (the host's record in place of sound).</summary>
        public List<AudioClip> played { get; } = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
        }

        public float volume { get; set; } = 1f;

        public float pitch { get; set; } = 1f;

        public bool loop { get; set; }

        public AudioClip clip { get; set; }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            played.Add(clip);
        }

        /// <summary>Plays clip, over and over while loop is set, until Stop.</summary>
        public void Play()
        {
            played.Add(clip);
        }

        /// <summary>No sound plays here, so there is nothing to stop.</summary>
        public void Stop()
        {
        }
    }
}
