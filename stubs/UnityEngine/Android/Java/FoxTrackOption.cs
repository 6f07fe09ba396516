// Fake Java class of the Android device stand-in (see README.md): the tracking SDK's option,
// co.cyberz.fox.FoxTrackOption. It keeps what it is given; when tracking has loaded
// (CompleteTracking, played by a test or the host) it calls its listener's onComplete.
namespace co.cyberz.fox
{
    public class FoxTrackOption
    {
        public interface TrackingStateListener
        {
            void onComplete();
        }

        public string buid;
        public string redirectUrl;
        public bool optOut;
        TrackingStateListener listener;

        public FoxTrackOption addBuid(string buid)
        {
            this.buid = buid;
            return this;
        }

        public FoxTrackOption addRedirectUrl(string redirectUrl)
        {
            this.redirectUrl = redirectUrl;
            return this;
        }

        public FoxTrackOption addOptOut(bool optOut)
        {
            this.optOut = optOut;
            return this;
        }

        public FoxTrackOption setTrackingStateListener(TrackingStateListener listener)
        {
            this.listener = listener;
            return this;
        }

        public void CompleteTracking()
        {
            if (listener != null)
            {
                listener.onComplete();
            }
        }
    }
}
