/*
 * Turns a managed FoxTrackOption into its Java counterpart through Unity's JNI bridge. The
 * constructor creates the Java object, forwards only non-empty identifiers and a true opt-out
 * flag, then attaches a proxy so that Java completion callbacks reach the option's listener.
 */
using Galtavex.Common;
using UnityEngine;

namespace Galtavex.Android
{
    internal class AndroidTrackOptionClient
    {
        private AndroidJavaObject option;

        /// <summary>
        /// A null tOption yields a Java option with nothing added; the option itself is passed as
        /// the listener, so it must implement IFoxTrackListener.
        /// </summary>
        public AndroidTrackOptionClient(FoxTrackOption tOption)
        {
            option = new AndroidJavaObject("co.cyberz.fox.FoxTrackOption");
            if (tOption != null && !isEmpty(tOption.buid))
            {
                addBuid(tOption.buid);
            }
            if (tOption != null && !isEmpty(tOption.redirectURL))
            {
                addRedirectUrl(tOption.redirectURL);
            }
            if (tOption != null && tOption.optout)
            {
                doOptOut();
            }
            if (tOption != null)
            {
                setTrackingStateListener(tOption);
            }
        }

        public AndroidJavaObject getAndroidTrackOptionClient()
        {
            return option;
        }

        /// <summary>
        /// Null and zero-length strings both count as empty, so neither kind is ever forwarded to
        /// Java.
        /// </summary>
        private bool isEmpty(string str)
        {
            if (str != null && 0 < str.Length)
            {
                return false;
            }
            return true;
        }

        private void addRedirectUrl(string redirectUrl)
        {
            // The value the Java method returns is discarded here.
            option.Call<AndroidJavaObject>("addRedirectUrl", redirectUrl);
        }

        private void addBuid(string buid)
        {
            option.Call<AndroidJavaObject>("addBuid", buid);
        }

        private void doOptOut()
        {
            option.Call<AndroidJavaObject>("addOptOut", true);
        }

        private void setTrackingStateListener(IFoxTrackListener listener)
        {
            option.Call<AndroidJavaObject>("setTrackingStateListener", new TrackingStateListener(listener));
        }
    }

    class TrackingStateListener : AndroidJavaProxy
    {
        private IFoxTrackListener listener;

        internal TrackingStateListener(IFoxTrackListener listener) : base("co.cyberz.fox.FoxTrackOption$TrackingStateListener")
        {
            this.listener = listener;
        }

        /// <summary>
        /// Java invokes this through the proxy, which matches the interface method by name, when
        /// tracking completes.
        /// </summary>
        void onComplete()
        {
            listener.LoadTrackComplete();
        }
    }
}
