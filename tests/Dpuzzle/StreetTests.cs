/*
 * Drives the street quest window (UI_StreetTsumQuest) and the town attraction panel against a
 * local GameServer and the saved game data, checking texts, button states, coins, levels and tsum
 * state after each step. The constructor resets the host, builds the street, common and out-game
 * managers, and seeds one tsum with chara 30, one shop with building id 3, a server chara record
 * and price for them, and 1000 coins. Each test then saves the chara quest it needs with SaveChara
 * and opens the window on that tsum. UI work that spans frames is advanced with Host.Run or
 * Host.Step, or waited on with AssetBundleTests.Until, before asserting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Dpuzzle.Net;
using Stubs;
using Tests.Brarovik;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using TutorialManager = Dpuzzle.TutorialManager;

namespace Tests.Dpuzzle
{
    /// <summary>The street quest window and the town attraction panel.</summary>
    public class StreetTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own server; Dispose
        /// shuts it down.
        /// </summary>
        readonly GameServer server = new GameServer();
        readonly UI_StreetTsumQuest ui;
        readonly StreetTsum tsum;
        readonly StreetBuilding shop;
        readonly UI_TownItemDetail detail;

        public StreetTests()
        {
            // Reset runs first so managers and singletons left by an earlier test do not carry
            // over.
            Host.Reset();
            NetworkManager.I.serverUrl = server.Url;
            var common = Host.Build<CommonUIManager>();
            var outGame = Host.Build<OutGameUI>();
            // The friend window gets two pages, a list and a create page; the friend request test
            // expects the create page, index 1, to be shown.
            Fields.Set(Fields.Get<UIFriendWindow>(outGame.Footer, "friendWindow"), "pages", new[] { new GameObject("list"), new GameObject("create") });
            foreach (var manager in new MonoBehaviour[] { Host.Build<StreetManager>(), common, outGame })
            {
                manager.gameObject.SetActive(true);
            }
            // The dialog and the quest request window start hidden so tests can wait for them to
            // turn active.
            Dialog().gameObject.SetActive(false);
            StreetManager.UI.QuestRequest.gameObject.SetActive(false);
            // The player's own tsum holds chara 1, not the quest chara 30, until a test points
            // myTsum at tsum as the wait test does.
            StreetManager.Tsum.MyTsum.Chara = new Chara { Id = 1 };
            tsum = Child<StreetTsum>(StreetManager.Tsum, "tsum");
            // DisplayName holds a literal backslash and n; the first test expects the title to
            // show a real line break in its place.
            tsum.Chara = new Chara { Id = 30, Name = "Mickey", DisplayName = "Mic\\nkey", Rarity = CharaRarity.B };
            shop = Child<StreetBuilding>(StreetManager.Building, "shop");
            shop.BuildingId = 3;
            // Server record 7 for chara 30 has a different quest description, which the max-level
            // test sees after buying and reopening.
            server.UserCharas[7] = new JsonObject { ["Id"] = 7, ["CharaId"] = 30, ["Level"] = 4, ["CharaQuest"] = new JsonObject { ["Desc"] = "想要點心" } };
            // Shop 3 costs 120 per item on the server, the same as its saved PurchasePrice.
            server.BuildingPrices[3] = 120;
            GlobalDataManager.I.Data.SaveUser(new User { Coin = 1000 });
            // The shop's Category1 id 2 and Category3 id 14 equal the quest's QuestParam1 and
            // QuestParam3 set by SaveChara.
            GlobalDataManager.I.Data.UserBuilding.Save(new[] { new UserBuilding { BuildingId = 3, Now = new BuildingStatus { Name = "服飾店", PurchasePrice = 120 },
                Category1 = new BuildingCategory { Id = 2 }, Category2 = new BuildingCategory { Id = 5 }, Category3 = new BuildingCategory { Id = 14 } } });
            ui = Host.Build<UI_StreetTsumQuest>();
            // The building list's row prefab gets a Text and a Button so its rows can be filled
            // and clicked.
            var row = Fields.Get<GameObject>(Fields.Get<UI_TownShopBuildingList>(ui, "buildingList"), "rowPrefab");
            row.AddComponent<Text>();
            row.AddComponent<Button>();
            detail = Fields.Get<UI_TownItemDetail>(ui, "itemDetail");
        }

        public void Dispose()
        {
            server.Dispose();
        }

        static T Child<T>(Component parent, string name) where T : Component
        {
            // Creates a new named object carrying T and parents it under the given component's
            // transform.
            var part = new GameObject(name).AddComponent<T>();
            part.transform.SetParent(parent.transform);
            return part;
        }

        /// <summary>
        /// The shared common dialog, used by the confirmation and friend prompts below.
        /// </summary>
        static Dialog Dialog() => Fields.Get<Dialog>(CommonUIManager.I, "dialog");

        /// <summary>
        /// Saves user chara 7 (chara 30, level 4) with a quest; a positive waitSeconds sets the
        /// interval end that many seconds after the game clock's now, in round-trip "o" format, and
        /// 0 leaves it null for no wait.
        /// </summary>
        void SaveChara(bool levelMax = false, int waitSeconds = 0)
        {
            var quest = new CharaQuest { Desc = "想要衣服", QuestParam1 = 2, QuestParam3 = 14,
                IntervalEndTimestamp = waitSeconds > 0 ? GlobalDataManager.I.Time.Now.AddSeconds(waitSeconds).ToString("o") : null };
            GlobalDataManager.I.Data.UserChara.Save(new UserChara { Id = 7, CharaId = 30, Level = 4, IsLevelMax = levelMax, CharaQuest = quest });
        }

        string Text(string name) => Fields.Get<Text>(ui, name).text;

        /// <summary>
        /// UI fields are either components or bare GameObjects, and both are read through their
        /// GameObject's activeSelf.
        /// </summary>
        bool Active(string name) => Fields.Get<object>(ui, name) is Component part ? part.gameObject.activeSelf : Fields.Get<GameObject>(ui, name).activeSelf;

        Button Button(string name) => Fields.Get<Button>(ui, name);

        [Fact]
        public void QuestWindowBuysAtABuildingAndSendsTheCharaShopping()
        {
            // Serves the icon bundle for chara 50 so MyTsumIcon can load it after the purchase.
            AssetBundleTests.Serve("chara_icon_50");
            var icon = Host.Build<MyTsumIcon>();
            icon.gameObject.SetActive(true);
            server.CharaId = 50;
            server.UserCharas[20] = new JsonObject { ["Id"] = 20, ["CharaId"] = 50, ["Level"] = 4 };
            // The user's own chara is 50 (user chara 20, level 4), separate from the quest chara
            // 30.
            GlobalDataManager.I.Data.SaveUser(new User { Coin = 1000, CharaId = 50, MyChara = new UserChara { Id = 20, CharaId = 50, Level = 4 } });
            SaveChara();
            ui.Open(tsum);
            Assert.Equal("Mic\nkey", Text("title"));
            Assert.Equal("Lv.4", Text("levelText"));
            Assert.Equal("想要衣服", Text("descriptionText"));
            Assert.True(Active("buttonsRoot"));

            ui.OnClickQuest();
            // The building list opens over several frames.
            Host.Run(20);
            Assert.True(Active("coinRoot"));
            // One Plus raises the count from 1 to 2, so the price is 2 × 120 = 240.
            detail.OnClickPlus();
            Assert.Equal("240", Fields.Get<Text>(detail, "priceText").text);
            detail.OnClickBuy();
            AssetBundleTests.Until(() => tsum.CurrentState == StreetTsum.State.Shopping);
            Assert.Same(shop, tsum.ShoppingBuilding);
            // 1000 − 240 = 760 coins, shown in the window and saved.
            Assert.Equal("760", Text("coinText"));
            Assert.Equal(760, GlobalDataManager.I.Data.GetUser().Coin);
            // The two items give 2 experience, taking chara 30 from level 4 to 6.
            Assert.Equal(6, GlobalDataManager.I.Data.UserChara.Get(30).Level);
            Assert.Equal(2, GlobalDataManager.I.Data.UserParadePoint);
            Assert.Equal("chara_icon_50", Fields.Get<Image>(icon, "iconImage").sprite.name);
            // The icon still shows the user's own chara 50 at level 4; chara 30's level-up does
            // not touch it.
            Assert.Equal("Lv.4", Fields.Get<Text>(icon, "tsumLevelText").text);
            // Read in order as addExp, paradePoint, prevLevel, nextLevel and matchPoint.
            Assert.Equal(new[] { 2, 2, 4, 6, 2 }, new[] { tsum.addExp, tsum.paradePoint, tsum.prevLevel, tsum.nextLevel, tsum.matchPoint });
            // The last analytics line records 240 coins spent for 2 items.
            Assert.Equal("consume: 240 Coin -> 2 StreetExpItem", TalkingDataLogic.Instance.Sent.Last());
            Assert.Contains(new KeyValuePair<int, CharaModelFaceType>(30, CharaModelFaceType.Sad),
                Fields.Get<HashSet<KeyValuePair<int, CharaModelFaceType>>>(GlobalDataManager.I.photoStudioSaveData, "faces"));
            // The window then closes by itself and street input is unblocked again.
            Host.Run(20);
            Assert.False(ui.gameObject.activeSelf);
            Assert.False(StreetManager.Input.IsBlocked);
        }

        [Fact]
        public void OwnCharaCountsDownItsWaitAndBackAndEscapeLeaveTheQuest()
        {
            // Making tsum the player's own switches the window to its own-chara buttons and hides
            // the other tsum while it is open.
            Fields.Set(StreetManager.Tsum, "myTsum", tsum);
            var other = Child<StreetTsum>(StreetManager.Tsum, "other");
            SaveChara(waitSeconds: 125);
            ui.Open(tsum);
            Assert.False(other.gameObject.activeSelf);
            // A wait of 125 seconds is written in whole minutes, as 2.
            Assert.Equal("Mickey很滿足！<size=22>（2分後可再購物）</size>", Text("descriptionText"));
            Assert.True(Fields.Get<Text>(ui, "resetDesc").enabled);
            // The title sits at y −62 while the wait line shows and moves to −76 once it hides.
            Assert.Equal(-62f, Fields.Get<Text>(ui, "title").rectTransform.anchoredPosition.y);
            Assert.True(Active("myTsumButtonRoot"));
            // Shopping stays disabled while the wait runs.
            Assert.False(Button("myTsumShoppingButton").interactable);
            // If each of these four steps advances 29.9 seconds, 119.6 of the 125 seconds pass and
            // about 5.4 remain, written as 6 seconds.
            Host.Run(4, 29.9f);
            Assert.EndsWith("（6秒後可再購物）</size>", Text("descriptionText"));
            // With StreetTimeCheckStop set, a 10-second step leaves the text at 6 seconds.
            StreetManager.I.StreetTimeCheckStop = true;
            Host.Run(1, 10f);
            Assert.EndsWith("（6秒後可再購物）</size>", Text("descriptionText"));
            StreetManager.I.StreetTimeCheckStop = false;
            // Once the stop is lifted, one step brings back the quest text and hides the wait
            // line.
            Host.Step();
            Assert.Equal("想要衣服", Text("descriptionText"));
            Assert.False(Fields.Get<Text>(ui, "resetDesc").enabled);
            Assert.Equal(-76f, Fields.Get<Text>(ui, "title").rectTransform.anchoredPosition.y);

            ui.OnClickQuest();
            Host.Run(20);
            Assert.True(Active("buildingList"));
            Assert.False(Active("myTsumButtonRoot"));
            // Back returns from the building list to the own-chara buttons, and shopping is now
            // enabled.
            ui.OnBack();
            Host.Run(20);
            Assert.True(Active("myTsumButtonRoot"));
            Assert.False(Active("buildingList"));
            Assert.True(Button("myTsumShoppingButton").interactable);

            // Escape closes the window, shows the other tsum again and returns tsum to Default.
            Host.PressKey(KeyCode.Escape);
            Host.Run(25);
            Assert.False(ui.gameObject.activeSelf);
            Assert.True(other.gameObject.activeSelf);
            Assert.Equal(StreetTsum.State.Default, tsum.CurrentState);
            Assert.False(StreetManager.Input.IsBlocked);
        }

        [Fact]
        public void FriendRequestOffersTheFriendMenuWithoutFriendsAndOpensTheRequestWithThem()
        {
            SaveChara();
            // The street already holds three chara quest requests; with them, the window opens
            // with the request button disabled and shopping enabled.
            StreetManager.I.RequestCharaQuest.AddRange(new[] { 1, 2, 3 });
            ui.Open(tsum);
            Assert.False(Button("requestButton").interactable);
            Assert.True(Button("shoppingButton").interactable);
            // Called directly, bypassing the disabled button.
            ui.OnClickFriendRequest();
            AssetBundleTests.Until(() => Dialog().gameObject.activeSelf);
            // With no friends, the dialog offers to go and add one.
            Assert.Equal("還沒有好友。要去新增好友嗎？", Fields.Get<Text>(Dialog(), "messageText").text);
            // Yes closes the quest window and opens the friend window on its create page, index 1.
            Fields.Get<Button>(Dialog(), "yesButton").onClick.Invoke();
            Host.Run(25);
            Assert.False(ui.gameObject.activeSelf);
            var pages = Fields.Get<GameObject[]>(Fields.Get<UIFriendWindow>(OutGameUI.I.Footer, "friendWindow"), "pages");
            Assert.True(pages[1].activeSelf);
            Assert.False(pages[0].activeSelf);

            // With one friend and the tutorial at its friend order step, the same call opens the
            // request window for chara 30 and plays the FriendOrder tutorial.
            server.Friends.Add(new JsonObject { ["Name"] = "Mika" });
            TutorialManager.I.SetTutorialStep(TutorialManager.FriendOrderStep);
            ui.Open(tsum);
            ui.OnClickFriendRequest();
            var request = StreetManager.UI.QuestRequest;
            AssetBundleTests.Until(() => request.gameObject.activeSelf);
            Assert.Equal(30, request.CharaId);
            Assert.Single(request.Friends);
            Assert.Equal(new[] { "FriendOrder" }, TutorialManager.I.Played);
        }

        [Fact]
        public void MaxLevelCharaBuysOnlyAfterYesAndGoingOutClosesTheWindow()
        {
            // A max-level chara asks for confirmation before buying.
            SaveChara(levelMax: true);
            server.Coin = 2000;
            ui.Open(tsum);
            ui.OnClickQuest();
            Host.Run(20);
            detail.OnClickMinus();
            // Twelve Plus clicks reach the cap, StreetManager.CharaQuestItemCount, and the count
            // stops there.
            for (int i = 0; i < 12; i++)
            {
                detail.OnClickPlus();
            }
            Assert.Equal(StreetManager.CharaQuestItemCount.ToString(), Fields.Get<Text>(detail, "countText").text);
            // One below the cap; the expected cost, 2000 − 9 × 120 = 920 coins left, shows 9 items
            // are bought, so the cap is 10.
            detail.OnClickMinus();
            detail.OnClickBuy();
            // No cancels the purchase, so the server keeps 2000 coins.
            Fields.Get<Button>(Dialog(), "noButton").onClick.Invoke();
            Host.Run(5);
            Assert.Equal(2000, server.Coin);
            detail.OnClickBuy();
            Fields.Get<Button>(Dialog(), "yesButton").onClick.Invoke();
            AssetBundleTests.Until(() => tsum.CurrentState == StreetTsum.State.Shopping);
            Assert.Equal(2000 - 9 * 120, server.Coin);

            Host.Run(20);
            ui.Open(tsum);
            // After the purchase the reopened window shows the quest from server record 7.
            Assert.Equal("想要點心", Text("descriptionText"));
            // Going out to a friend sets the GoingOutFriend state, closes the window and unblocks
            // input.
            ui.GoingOutFriend();
            Host.Run(20);
            Assert.Equal(StreetTsum.State.GoingOutFriend, tsum.CurrentState);
            Assert.False(ui.gameObject.activeSelf);
            Assert.False(StreetManager.Input.IsBlocked);
        }

        [Fact]
        public void AttractionPanelShowsGuideAndNameAndMovesToTheLocation()
        {
            // The attraction's name image comes from this bundle, which carries attraction 7 as
            // four digits.
            AssetBundleTests.Serve("map_attraction_name_0007");
            var save = GlobalDataManager.I.AttractionSaveData;
            (save.LastGuideId, save.LastAttractionId, save.LastLocationId) = (3, 7, 2);
            // Location 2 sits at x 40, where the camera must end up.
            Child<Transform>(Fields.Get<Transform>(StreetManager.I, "locationRoot"), "location_2").position = new Vector3(40f, 0f, 0f);
            var panel = Host.Build<UI_TownAttraction>();
            panel.Open(shop.transform);
            // The volume text carries the guide number 3.
            Assert.Equal("導覽地圖 第<size=36><color=#193da5>3</color></size>期", Fields.Get<Text>(panel, "volText").text);
            var name = Fields.Get<Image>(panel, "nameImage");
            // The name image stays disabled until its bundle has loaded.
            Assert.False(name.enabled);
            AssetBundleTests.Until(() => name.enabled);
            Assert.Equal("map_attraction_name_0007", name.sprite.name);

            // Moving starts closing the panel at once, hiding its window and the camera blur.
            panel.MoveToAttraction();
            Assert.True(panel.IsState(UI_Base.UIState.Closing));
            Assert.False(Fields.Get<GameObject>(panel, "window").activeSelf);
            Assert.False(Fields.Get<GameObject>(StreetManager.Camera, "blur").activeSelf);
            // After 40 frames the street is at location 2 and the camera is at its x.
            Host.Run(40);
            Assert.Equal(2, StreetManager.I.LocationId);
            Assert.Equal(40f, StreetManager.Camera.Main.transform.position.x);
        }
    }
}
