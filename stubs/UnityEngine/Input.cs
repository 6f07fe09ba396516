// Stand-in for UnityEngine.Input (Unity engine stand-in, see README.md): no device; a key is down
// in the frame after the host's Host.PressKey.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape = 27,
    }

    public static class Input
    {
        internal static readonly Dictionary<KeyCode, int> downFrames = new Dictionary<KeyCode, int>();

        public static bool GetKeyDown(KeyCode key)
        {
            return downFrames.TryGetValue(key, out int frame) && frame == Time.frameCount;
        }
    }

    public static partial class Host
    {
        /// <summary>Presses the key (Android's back button is Escape): it is down in the next frame.</summary>
        public static void PressKey(KeyCode key)
        {
            Input.downFrames[key] = Time.frameCount + 1;
        }
    }
}
