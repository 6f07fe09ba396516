using Galtavex.Android;
using Galtavex.Common;
using UnityEngine;

namespace Galtavex
{
    /// <summary>
    /// The tracking plug-in's start, which the game calls once at its start.
    /// </summary>
    public static class Tracking
    {
        /// <summary>
        /// On Android, hands the option, built as the Java one, to the tracking SDK's native side;
        /// its completion comes back to the option's LoadTrackComplete. Elsewhere does nothing.
        /// </summary>
        public static void Start(FoxTrackOption option)
        {
            if (Application.platform != RuntimePlatform.Android)
            {
                return;
            }
            using (var tracking = new AndroidJavaClass("co.cyberz.fox.Tracking"))
            {
                tracking.CallStatic("start", new AndroidTrackOptionClient(option).getAndroidTrackOptionClient());
            }
        }
    }
}
