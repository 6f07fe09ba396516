// The start: does the host's part of Unity (see README.md). It builds what a scene would hold,
// runs frames, and prints what the parts show.
using System;
using System.Text.Json.Nodes;
using System.Threading;
using Brarovik;
using Dpuzzle.Net;
using Jalrizo.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    static class Program
    {
        static void Main()
        {
            // The platform SDK on the Android device stand-in.
            Application.platform = RuntimePlatform.Android;
            SYMETRO.Init("example-game", "example-secret", "web-client", "channel", AndroidIapType.GOOGLE, "public-key");
            Console.WriteLine("SDK started: " + SYMETRO.isInitialized + " on " + Application.platform);
            SYMETRO.Login("login_bg.png", reply => Console.WriteLine("Logged in as " + reply.uid + " (first login: " + reply.firstLogin + ")"), "player1", "password");
            SYMETRO.LogEvent(SetRoleEvent.Create("server1", "uid_player1", "Hero", "game-uid-1", "role1"),
                reply => Console.WriteLine("Event logged: status " + reply.status + ", " + reply.message));
            Host.Run(2);
            // A purchase with no callbacks set: billing is unpaid and nothing answers.
            SYMETRO.RequestPurchase("server1", "role1", "Hero", "coins_100", SkuType.INAPP);
            Host.Run(2);
            Console.WriteLine("Purchase requested with no callbacks: no reply");

            // The tracking plug-in's start hands its option to the tracking SDK, whose native side
            // the host then lets complete.
            Galtavex.Tracking.Start(new Galtavex.Common.FoxTrackOption { buid = "uid_player1", redirectURL = "example://home",
                onComplete = () => Console.WriteLine("Tracking completed: onComplete ran") });
            co.cyberz.fox.Tracking.CompleteTracking();

            // The same SDK on the iOS device stand-in, whose native side lists what it was called with.
            Host.Reset();
            Application.platform = RuntimePlatform.IPhonePlayer;
            SYMETRO.Init("example-game", "example-secret");
            SYMETRO.Login("login_bg.png", reply => Console.WriteLine("Logged in on iOS as " + reply.uid), "player2", "password");
            SYMETRO.LogEvent(LevelUpEvent.Create("server1", "5"), reply => Console.WriteLine("Event logged on iOS: " + reply.message));
            Console.WriteLine("HasPurchaseCache: " + SYMETRO.HasPurchaseCache());
            Host.Run(2);
            foreach (var call in IOSDevice.Calls)
            {
                Console.WriteLine("iOS native call: " + string.Join(" | ", call));
            }

            // A server call: the game's friend list from the game server stand-in on loopback.
            using (var server = new Stubs.GameServer())
            {
                server.Friends.Add(new JsonObject { ["Name"] = "Mika" });
                server.Friends.Add(new JsonObject { ["Name"] = "Ren" });
                NetworkManager.I.serverUrl = server.Url;
                bool done = false;
                var friendList = new FriendListApi();
                friendList.onSuccess = res => Console.WriteLine("Friend list from " + server.Url + ": " + res.Friends.Length + " friends");
                friendList.onComplete = () => done = true;
                NetworkManager.I.Request(friendList);
                Until(() => done);

                // Once it reaches its server, the game sets its asset loader going: the asset host's
                // URL, then the manifest of the hash the server tells.
                server.Assets["mission_bg_daily"] = "Sprite";
                server.Assets["item_coin"] = "Sprite";
                server.Assets["chara_icon_7"] = "Sprite";
                AssetBundleLoader.I.assetBaseUrl = server.AssetUrl;
                AssetBundleLoader.I.LoadManifest(server.ManifestHash);

                // A mission row of the missions dialog, built as its prefab would be.
                var row = Host.Build<MissionItem>();
                row.gameObject.SetActive(true);
                row.Set(new Mission { Id = 1, Name = "Clear {0} stages", RequiredCount = 10, CurrentCount = 10, State = MissionState.Achieved, RewardItem = new Item { Type = ItemType.Coin, Amount = 100 },
                    BackgroundAssetName = "mission_bg_daily", ExpireTimestamp = GlobalDataManager.I.Time.Now.AddHours(5).ToString("o") }, MissionDialog.UIMissionType.Daily);
                Func<string, string> shown = part => row.transform.Find(part).GetComponent<Text>().text;
                Console.WriteLine("Mission row: " + shown("missionText") + " | " + shown("guageText") + " | " + shown("remainingTimeText")
                    + " | reward " + shown("rewardRoot/ItemIcon/Amount") + " | receive button shown: " + row.transform.Find("receiveButtonObject").gameObject.activeSelf);
                var background = row.transform.Find("backgroundImage").GetComponent<Image>();
                var reward = row.transform.Find("rewardRoot/ItemIcon/Icon").GetComponent<Image>();
                Until(() => background.sprite != null && reward.sprite != null);
                Console.WriteLine("Mission row art from " + server.AssetUrl + ": background " + background.sprite.name + ", reward " + reward.sprite.name);
                // The receive button's click: its sound, a blank clip while the sound art is missing.
                row.OnClickReceive();
                Console.WriteLine("Receive clicked: sound " + SoundManager.I.GetComponent<AudioSource>().played[0].name + " played");

                // The footer's own-chara icon shows the saved user's chara once its sprite arrives.
                var footerIcon = Host.Build<MyTsumIcon>();
                footerIcon.gameObject.SetActive(true);
                GlobalDataManager.I.User = new User { CharaId = 7, MyChara = new UserChara { CharaId = 7, Level = 12 } };
                var charaImage = footerIcon.transform.Find("iconImage").GetComponent<Image>();
                Until(() => charaImage.enabled);
                Console.WriteLine("Footer icon: " + charaImage.sprite.name + " " + footerIcon.transform.Find("tsumLevelText").GetComponent<Text>().text);
            }

            // The framework's logger, through its default handler to the engine's console.
            Brarovik.Logging.Log.Info("Framework log: {0} frames run", Time.frameCount);
        }

        // Runs frames until done, as the host does while the game waits.
        static void Until(Func<bool> done)
        {
            while (!done())
            {
                Host.Step();
                Thread.Sleep(5);
            }
        }
    }
}
