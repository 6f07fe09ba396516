using UnityEngine;

namespace Brarovik.Plugins
{
    public static class AndroidUtility
    {
        /// <summary>
        /// The current Android activity, as Unity's player holds it.
        /// </summary>
        public static AndroidJavaObject Activity
        {
            get
            {
                using (var player = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    return player.GetStatic<AndroidJavaObject>("currentActivity");
                }
            }
        }
    }
}
