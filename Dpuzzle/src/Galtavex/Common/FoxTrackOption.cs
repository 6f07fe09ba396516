using System;

namespace Galtavex.Common
{
    /// <summary>
    /// Options for the tracking SDK: the user id (buid), the redirect URL and the opt-out. The SDK
    /// calls LoadTrackComplete when tracking has loaded.
    /// </summary>
    public class FoxTrackOption : IFoxTrackListener
    {
        public string buid;
        public string redirectURL;
        public bool optout;
        /// <summary>
        /// Runs when tracking has loaded.
        /// </summary>
        public Action onComplete;

        public void LoadTrackComplete()
        {
            if (onComplete != null)
            {
                onComplete();
            }
        }
    }
}
