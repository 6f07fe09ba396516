// Fake Java class of the Android device stand-in (see README.md): the tracking SDK's native side,
// co.cyberz.fox.Tracking. start keeps the option it is given; when tracking has completed
// (CompleteTracking, played by a test or the host) it calls the kept option's listener.
namespace co.cyberz.fox
{
    public static class Tracking
    {
        public static FoxTrackOption option;

        public static void start(FoxTrackOption option)
        {
            Tracking.option = option;
        }

        public static void CompleteTracking()
        {
            if (option != null)
            {
                option.CompleteTracking();
            }
        }
    }
}
