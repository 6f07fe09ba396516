// Stand-in for UnityEngine.AudioClip and AudioSource (Unity engine stand-in, see README.md): no
// sound device; a source keeps the list of clips it was told to play, for the host to read.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public sealed class AudioSource : Behaviour
    {
        /// <summary>The clips played, oldest first (the host's record in place of sound).</summary>
        public List<AudioClip> played { get; } = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
        }
    }
}
