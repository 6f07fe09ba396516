/*
 * Checks SYMETRO calls on the iPhone platform. IOSDevice records each native call as a string
 * array of method name then arguments, and replies come back through the JalriZo receiver object
 * on the next frame. Callbacks reach the native side as integer ids, and a call made without a
 * callback sends 0.
 */
using System.Collections.Generic;
using System.Linq;
using Jalrizo.Unity;
using UnityEngine;
using Xunit;

namespace Tests.Sdk
{
    /// <summary>The SDK as the game calls it on the iOS device stand-in.</summary>
    public class IOSSdkTests
    {
        [Fact]
        public void CallsReachTheNativeSdkWithIntCallbackIds()
        {
            Host.Reset();
            // The platform is set after Reset so that Init takes the iOS path.
            Application.platform = RuntimePlatform.IPhonePlayer;
            // Only calls recorded from here on are compared, so records from other tests are
            // skipped.
            int before = IOSDevice.Calls.Length;
            var logins = new List<ILoginResponse>();
            var beforePurchases = new List<IPurchaseResponse>();
            SYMETRO.Init("game1", "secret1", "web1", "channel1", AndroidIapType.ONESTORE, "key1");
            SYMETRO.Login("bg.png", logins.Add, "alice", "pw");
            SYMETRO.LogEvent(new Dictionary<string, object> { { "stage", 3L } });
            SYMETRO.SetBeforePurchaseCallback(beforePurchases.Add);
            SYMETRO.RequestPurchase("s1", "r1", "hero", "sku1", SkuType.SUBS);
            SYMETRO.SetInterfaceOrientation(Jalrizo.Unity.ScreenOrientation.LANDSCAPE);
            // Checked before the Step; the Login and before-purchase replies only arrive on the
            // Step that follows.
            Assert.False(SYMETRO.HasPurchaseCache());
            Host.Step();

            // Init sends only code and secret; Login gets callback id 1 and its background path
            // under streamingAssetsPath; LogEvent without a callback sends id 0 and the dictionary
            // as JSON; the before-purchase callback gets id 2; RequestPurchase sends no SkuType;
            // LANDSCAPE goes as 2.
            Assert.Equal(new[]
            {
                new[] { "Init", "game1", "secret1" },
                new[] { "Login", "1", Application.streamingAssetsPath + "/bg.png", "alice", "pw" },
                new[] { "LogEvent", "0", "{\"stage\":3}" },
                new[] { "SetBeforePurchaseCallback", "2" },
                new[] { "RequestPurchase", "s1", "r1", "hero", "sku1" },
                new[] { "SetInterfaceOrientation", "2" },
                new[] { "HasPurchaseCache" },
            }, IOSDevice.Calls.Skip(before));
            // Init created a JalriZo object whose receiver component is the iOS kind.
            Assert.IsAssignableFrom<IOSGameObject>(GameObject.Find("JalriZo").GetComponent<JalriZoGameObject>());
            Assert.Equal("uid_alice", Assert.Single(logins).uid);
            Assert.Equal("sku1", Assert.Single(beforePurchases).productId);

            // An event's reply names it, or counts a dictionary's parameters.
            var events = new List<IEventResponse>();
            SYMETRO.LogEvent(SetRoleEvent.Create("s1", "r1", "hero", "g1", "role1"), events.Add);
            SYMETRO.LogEvent(new Dictionary<string, object> { { "stage", 3L }, { "time", "10:30" } }, events.Add);
            // Both replies arrive on this Step, in the order the events were logged.
            Host.Step();
            Assert.Equal(new[] { "logged SYMETROSetRoleEvent", "logged 2 parameters" }, events.Select(e => e.message));
        }
    }
}
