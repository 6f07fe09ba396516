/*
 * Checks SYMETRO on Android, where Native.Calls records each native call as method name then
 * arguments, the first argument usually a JSON string. Native events such as BindAccount or
 * ClickShare come back to the game's callbacks on the next Host.Step. xUnit builds the class anew
 * for each test, so the constructor's reset, Init and cleared log give every test an initialized
 * SDK and an empty record. A second class checks the editor platform, where calls are logged or
 * answered in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Jalrizo.Unity;
using UnityEngine;
using Xunit;
using Native = com.jalrizo.unity.JalriZo;

namespace Tests.Sdk
{
    /// <summary>The SDK as the game calls it on the Android device stand-in.</summary>
    public class AndroidSdkTests
    {
        public AndroidSdkTests()
        {
            Host.Reset();
            Application.platform = RuntimePlatform.Android;
            SYMETRO.Init("game1", "secret1", "web1", "channel1", AndroidIapType.ONESTORE, "key1");
            // Clears Init's own call so each test sees only the calls it makes.
            Native.Calls.Clear();
        }

        /// <summary>
        /// Enumerable.Last with a predicate throws InvalidOperationException if no call has that
        /// name.
        /// </summary>
        static string[] LastCall(string method) => Native.Calls.Last(c => c[0] == method);

        /// <summary>
        /// Index 1 is the first argument after the method name.
        /// </summary>
        static JsonElement LastJson(string method, int arg = 1) => JsonDocument.Parse(LastCall(method)[arg]).RootElement;

        [Fact]
        public void InitCreatesTheReceiverAndSendsItsKeys()
        {
            // Cleared again so the second Init is the only Init recorded.
            Native.Calls.Clear();
            SYMETRO.Init("game2", "secret2", "web2", "channel2", AndroidIapType.ONESTORE, "key2");

            Assert.IsAssignableFrom<AndroidGameObject>(GameObject.Find("JalriZo").GetComponent<JalriZoGameObject>());
            var init = LastJson("Init");
            Assert.Equal("game2", init.GetProperty("wggc").GetString());
            Assert.Equal("secret2", init.GetProperty("wggs").GetString());
            Assert.Equal("web2", init.GetProperty("webClientId").GetString());
            Assert.Equal("channel2", init.GetProperty("channelId").GetString());
            // ONESTORE is sent as iapType 1.
            Assert.Equal(1, init.GetProperty("iapType").GetInt32());
            Assert.Equal("key2", init.GetProperty("publicKey").GetString());
            Assert.True(SYMETRO.isInitialized);
        }

        [Fact]
        public void HarmlessMistakesThrow()
        {
            // A null delegate, a null event and an empty dictionary are each refused with
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => SYMETRO.AddBindAccountDelegate(null));
            Assert.Throws<ArgumentException>(() => SYMETRO.LogEvent((AppEvent)null));
            Assert.Throws<ArgumentException>(() => SYMETRO.LogEvent(new Dictionary<string, object>()));

            // Without the implementation object, calls throw NullReferenceException with a
            // not-initialized message.
            SYMETRO.JalriZoImpl = null;
            var beforeInit = Assert.Throws<NullReferenceException>(() => SYMETRO.Login("bg.png"));
            Assert.Equal("SYMETRO not init, call init first", beforeInit.Message);

            Host.Reset();
            // On a platform without an SDK, Init itself throws.
            Application.platform = RuntimePlatform.LinuxPlayer;
            var unsupported = Assert.Throws<NullReferenceException>(() => SYMETRO.Init("game1", "secret1"));
            Assert.Equal("SYMETRO not support this platform", unsupported.Message);
        }

        [Fact]
        public void LoginReplyReachesTheCallbackOnce()
        {
            var replies = new List<ILoginResponse>();
            SYMETRO.Login("bg.png", replies.Add, "alice", "pw");
            // The account name goes in field wga.
            Assert.Equal("alice", LastJson("Login").GetProperty("wga").GetString());
            // The reply arrives within three frames and only once.
            Host.Run(3);

            var reply = Assert.Single(replies);
            Assert.Equal("uid_alice", reply.uid);
            Assert.Equal("account", reply.type);
            Assert.True(reply.firstLogin);
            Assert.False(reply.existThisGame);
            Assert.Equal("token_uid_alice", reply.accessToken);
            Assert.Null(reply.error);

            SYMETRO.Logout();
            // Logout makes exactly one native call.
            Host.Step();
            Assert.Single(Native.Calls, c => c[0] == "Logout");
        }

        [Fact]
        public void WidgetNamesAreLowerCased()
        {
            // Enum values are sent lower-cased, RIGHT_TOP as right_top.
            SYMETRO.AddWidget(10, Gravity.RIGHT_TOP, TrashGravity.CENTER);
            SYMETRO.RemoveWidget();

            var widget = LastJson("AddWidget");
            Assert.Equal(10, widget.GetProperty("ratio").GetInt32());
            Assert.Equal("right_top", widget.GetProperty("gravity").GetString());
            Assert.Equal("center", widget.GetProperty("trashGravity").GetString());
            Assert.Single(Native.Calls, c => c[0] == "RemoveWidget");
        }

        [Fact]
        public void EveryBindReplyReachesTheSameDelegate()
        {
            var replies = new List<IBindAccountResponse>();
            SYMETRO.AddBindAccountDelegate(replies.Add);
            // Two native bind events, the second starting from the first's new id.
            Native.BindAccount("old1", "new1");
            Native.BindAccount("new1", "new2");
            Host.Step();

            // Every reply, in order, reached the one delegate with its old and new member ids.
            Assert.Equal(new[] { "old1", "new1" }, replies.Select(r => r.oldMemberId));
            Assert.Equal(new[] { "new1", "new2" }, replies.Select(r => r.newMemberId));
            Assert.Equal("token_new2", replies[1].accessToken);
        }

        [Fact]
        public void EventsAreLoggedAndAnswered()
        {
            var replies = new List<IEventResponse>();
            SYMETRO.LogEvent(SetRoleEvent.Create("s1", "p1", "hero", "g1", "r1"), replies.Add);
            var role = LastJson("LogEvent");
            // An event object is sent with its modelName and the game code given to Init.
            Assert.Equal("SYMETROSetRoleEvent", role.GetProperty("modelName").GetString());
            Assert.Equal("game1", role.GetProperty("gameCode").GetString());
            Assert.Equal("r1", role.GetProperty("roleId").GetString());

            SYMETRO.LogEvent(new Dictionary<string, object> { { "stage", 3L } }, replies.Add);
            // A long dictionary value goes as a JSON number.
            Assert.Equal(3, LastJson("LogEvent").GetProperty("stage").GetInt32());
            Host.Step();

            // Both replies come on one Step with status 1.
            Assert.Equal(new long[] { 1, 1 }, replies.Select(r => r.status));
            Assert.Equal(new[] { "logged SYMETROSetRoleEvent", "logged 1 parameters" }, replies.Select(r => r.message));
            Assert.Equal(0, replies[0].errcode);
        }

        [Fact]
        public void PurchaseStaysUnpaid()
        {
            // With no callbacks set, the native side answers nothing: the next frames stay quiet.
            SYMETRO.RequestPurchase("s1", "r1", "hero", "sku0", SkuType.SUBS);
            Host.Run(2);

            var before = new List<IPurchaseResponse>();
            var purchases = new List<IPurchaseResponse>();
            SYMETRO.SetBeforePurchaseCallback(before.Add);
            SYMETRO.SetPurchaseCallback(purchases.Add);
            SYMETRO.RequestPurchase("s1", "r1", "hero", "sku1", SkuType.SUBS);
            Host.Step();

            // The SkuType goes lower-cased as subs, under the native name InitialPurchaseFlow.
            Assert.Equal(new[] { "InitialPurchaseFlow", "s1", "r1", "hero", "sku1", "subs" }, LastCall("InitialPurchaseFlow"));
            Assert.Equal("sku1", Assert.Single(before).productId);
            // The reply is an error naming the product, and it has no order id.
            Assert.Equal("purchase not paid: sku1", Assert.Single(purchases).error);
            Assert.Null(purchases[0].orderId);
            Assert.False(SYMETRO.HasPurchaseCache());
        }

        [Fact]
        public void GuestIdAndGiftResultAreForwarded()
        {
            IGiftClickResponse gift = null;
            // The guest callback fills guestId on its response, and the SDK passes it to native as
            // SetGuestId.
            SYMETRO.SetGuestLoginClickCallback(r => r.guestId = "guest7");
            // The gift callback receives server, role and code, and the result it sets is sent
            // back as SetGiftResult.
            SYMETRO.SetGiftClcickCallback(r => { gift = r; r.result = "granted " + r.giftCode; });
            Native.ClickGuestLogin();
            Native.ClickGift("s1", "r1", "hero", "GIFT1");
            Host.Step();

            Assert.Equal("guest7", LastCall("SetGuestId")[1]);
            Assert.Equal(new[] { "s1", "r1", "hero" }, new[] { gift.serverCode, gift.roleId, gift.roleName });
            Assert.Equal("granted GIFT1", LastCall("SetGiftResult")[1]);
        }

        [Fact]
        public void SharingSendsTheContentAsJson()
        {
            var replies = new List<IResponse>();
            SYMETRO.Share(ShareLinkContent.Create("http://example.test/a"), replies.Add);
            var link = LastJson("Share");
            Assert.Equal("SYMETROShareLink", link.GetProperty("modelName").GetString());
            Assert.Equal("http://example.test/a", link.GetProperty("contentUrl").GetString());

            SYMETRO.Share(ShareMediaContent.Create(new SharePhoto("p.png"), new ShareVideo("v.mp4")), replies.Add);
            var media = LastJson("Share").GetProperty("content");
            Assert.Equal("photo", media[0].GetProperty("type").GetString());
            Assert.Equal("v.mp4", media[1].GetProperty("localUrl").GetString());

            SYMETRO.Share(null, replies.Add);
            // A null content is sent as an empty JSON object.
            Assert.Equal("{}", LastCall("Share")[1]);
            SYMETRO.ShareMedia(replies.Add, "a.png", "b.png");
            // ShareMedia sends its paths as a JSON array.
            Assert.Equal("[\"a.png\",\"b.png\"]", LastCall("ShareMedia")[1]);
            // LineShareMessage takes no callback and adds no reply.
            SYMETRO.LineShareMessage("hi");
            Assert.Equal("hi", LastCall("LineShareMessage")[1]);
            SYMETRO.SetShareClickCallback(replies.Add);
            Native.ClickShare();
            Host.Step();

            // Five replies: three Share calls, one ShareMedia and the share click; only the last
            // two are checked by message.
            Assert.Equal(5, replies.Count);
            Assert.Equal("share", replies[4].resultDictionary["message"]);
            Assert.Equal("shared 2 media", replies[3].resultDictionary["message"]);
        }

        [Fact]
        public void ScreenSettingsAndClickCallbacks()
        {
            var clicks = new List<string>();
            SYMETRO.SetHalfEnable(true);
            SYMETRO.SetInterfaceOrientation(Jalrizo.Unity.ScreenOrientation.LANDSCAPE);
            SYMETRO.SetHomeClickCallback(r => clicks.Add("home " + r.resultDictionary["message"]));
            SYMETRO.SetCafeClickCallback(r => clicks.Add("cafe " + r.resultDictionary["message"]));
            Native.ClickCafe();
            Native.ClickHome();
            Host.Step();

            // The bool is sent as its ToString, "True".
            Assert.Equal("True", LastCall("SetHalfEnable")[1]);
            // Replies follow the click order, cafe before home.
            Assert.Equal(new[] { "cafe cafe", "home home" }, clicks);
            // Setting the orientation makes no native call here; each click callback is registered
            // as a listener call.
            Assert.Equal(new[] { "SetHalfEnable", "SetHomeClickListener", "SetCafeClickListener" }, Native.Calls.Select(c => c[0]));
        }
    }

    /// <summary>The SDK in the editor.</summary>
    public class EditorSdkTests
    {
        [Fact]
        public void EditorLogsAndAnswersLogEventAtOnce()
        {
            Host.Reset();
            // In the editor, calls do not reach a device.
            Application.platform = RuntimePlatform.OSXEditor;
            var logs = new List<string>();
            Application.LogCallback log = (text, stack, type) => logs.Add(text);
            Application.logMessageReceived += log;
            try
            {
                SYMETRO.Init("game1", "secret1");
                SYMETRO.Login("bg.png", r => logs.Add("login answered"));
                IEventResponse reply = null;
                // The editor answers LogEvent during the call, without a Step.
                SYMETRO.LogEvent(LevelUpEvent.Create("s1", "5"), r => reply = r);

                Assert.Equal(1, reply.status);
                // Init and Login only log a message, and the login callback never runs.
                Assert.Equal(new[] { "Editor not support SYMETRO Init", "Editor not support SYMETRO login" }, logs);
                // SetHalfEnable has no editor implementation.
                Assert.Throws<NotImplementedException>(() => SYMETRO.SetHalfEnable(true));
            }
            finally
            {
                // Detaching the handler stops it from collecting log messages after the test.
                Application.logMessageReceived -= log;
            }
        }
    }
}
