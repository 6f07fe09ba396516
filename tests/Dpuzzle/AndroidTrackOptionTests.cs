/*
 * Checks the tracking option handed to the Java tracking class through AndroidJavaClass.
 * Tracking.Start passes it over only on Android, and its fields appear under the Java names buid,
 * redirectUrl and optOut. A CompleteTracking call from the Java side runs the onComplete delegate.
 */
using Galtavex;
using Galtavex.Android;
using Galtavex.Common;
using UnityEngine;
using Xunit;

namespace Tests.Dpuzzle
{
    /// <summary>The tracking option built on the Java co.cyberz.fox.FoxTrackOption.</summary>
    public class AndroidTrackOptionTests
    {
        static readonly AndroidJavaClass Native = new AndroidJavaClass("co.cyberz.fox.Tracking");

        [Fact]
        public void StartHandsTheOptionToTheSdkAndCompletionComesBack()
        {
            int completions = 0;
            var option = new FoxTrackOption { buid = "user1", redirectURL = "app://back", optout = true, onComplete = () => completions++ };
            // On a non-Android platform Start leaves the Java static option unset.
            Application.platform = RuntimePlatform.IPhonePlayer;
            Tracking.Start(option);
            Assert.Null(Native.GetStatic<AndroidJavaObject>("option"));

            Application.platform = RuntimePlatform.Android;
            Tracking.Start(option);
            var java = Native.GetStatic<AndroidJavaObject>("option");
            Assert.Equal("user1", java.Get<string>("buid"));
            Assert.Equal("app://back", java.Get<string>("redirectUrl"));
            Assert.True(java.Get<bool>("optOut"));

            // The completion comes back exactly once per Java-side call.
            Native.CallStatic("CompleteTracking");
            Assert.Equal(1, completions);
        }

        [Fact]
        public void OnlyTheFieldsSetAreAdded()
        {
            // An empty redirect URL is left out and reads back as null, and an optout left unset
            // reads false.
            var java = new AndroidTrackOptionClient(new FoxTrackOption { buid = "user1", redirectURL = "" }).getAndroidTrackOptionClient();
            Assert.Equal("user1", java.Get<string>("buid"));
            Assert.Null(java.Get<string>("redirectUrl"));
            Assert.False(java.Get<bool>("optOut"));

            // A null option builds an object with no fields set, and calling CompleteTracking on
            // it does not throw.
            var none = new AndroidTrackOptionClient(null).getAndroidTrackOptionClient();
            Assert.Null(none.Get<string>("buid"));
            none.Call("CompleteTracking");
        }
    }
}
