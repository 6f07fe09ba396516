/*
 * Builds the bingo and battle event reward widgets with Host.Build, fills and reads their
 * serialized fields through Fields, and checks text, active state, sprites and layout after each
 * call. Icons come from assets served by AssetBundleTests.Serve and do not appear immediately, so
 * tests wait with AssetBundleTests.Until before reading a sprite. A scroll view needs a sized
 * viewport and an item prefab with a RectTransform before Init. ScrollView sets up both, and Items
 * reads the pooled rows back in index order. Fades and closes span frames, which Host.Run
 * advances.
 */
using System.Linq;
using Dpuzzle;
using Dpuzzle.Net;
using TMPro;
using Tests.Brarovik;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests.Dpuzzle
{
    /// <summary>The bingo card, next reward and reward dialog, the battle reward list and the treasure list.</summary>
    public class EventRewardUITests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts right after Host.Reset.
        /// </summary>
        public EventRewardUITests()
        {
            Host.Reset();
        }

        static T Get<T>(object target, string name) => Fields.Get<T>(target, name);

        /// <summary>
        /// This uses activeSelf, not activeInHierarchy, so a part counts as shown even under an
        /// inactive parent.
        /// </summary>
        static bool Active(Component part) => part.gameObject.activeSelf;

        /// <summary>
        /// Makes one coin item per argument; Coins(100, 5) gives amounts 100 and 5.
        /// </summary>
        static Item[] Coins(params int[] amounts) => amounts.Select(a => new Item { Type = ItemType.Coin, Amount = a }).ToArray();

        // A scroll view as its prefab holds it: a viewport of rows high, items 100 high.
        static TView ScrollView<TView>(int rows) where TView : MonoBehaviour
        {
            var view = Host.Build<TView>();
            // The height is rows * 100, so exactly that many 100-high items fit; 3 rows gives 300.
            Get<RectTransform>(view, "viewport").sizeDelta = new Vector2(400f, rows * 100f);
            Get<Component>(view, "itemPrefab").gameObject.AddComponent<RectTransform>();
            view.gameObject.SetActive(true);
            return view;
        }

        static T[] Items<T>(object view) where T : Component
        {
            // Slots with a negative Index hold no row, so they are skipped. Ordering by Index
            // gives the rows in list order whatever their place in the pool.
            return Get<ScrollViewBase<T>.PoolItem[]>(view, "PoolItems").Where(p => p != null && p.Index >= 0).OrderBy(p => p.Index).Select(p => p.Item).ToArray();
        }

        [Fact]
        public void BingoCardShowsOwnRequestedAndFriendMissions()
        {
            // Serves the character icons for the two friend ids used below, 3 and 5.
            AssetBundleTests.Serve("chara_icon_3", "chara_icon_5");
            var card = Host.Build<UIBingoEventMission>();
            card.gameObject.SetActive(true);
            var own = new BingoEventMission { Name = "Clear 3 stages", Description = "In one play", MissionStatus = BingoEventMissionStatus.NotAchieved };

            // Own mission with no request: the request button shows, friend parts are hidden and
            // the normal background is used.
            card.Setup(own, null);
            Assert.Equal("Clear 3 stages", Get<Text>(card, "nameText").text);
            Assert.True(Active(Get<Button>(card, "requestButton")));
            Assert.False(Get<GameObject>(card, "friendInfoLayout").activeSelf);
            Assert.False(Get<GameObject>(card, "friendMissionRoot").activeSelf);
            Assert.Same(Get<Sprite>(card, "missionBackgroundSprite"), Get<Image>(card, "backgroundImage").sprite);

            var requested = new BingoEventRequestMission { Friend = new Friend { CharaId = 3, Name = "Bob" }, Mission = new BingoEventMission { MissionStatus = BingoEventMissionStatus.Requested } };
            // A Requested friend mission swaps the request button for cancel and shows the friend
            // info along with a status text naming that friend. The friend icon is enabled only
            // once its sprite has loaded.
            card.Setup(own, requested);
            Assert.True(Get<GameObject>(card, "friendInfoLayout").activeSelf);
            Assert.False(Active(Get<Button>(card, "requestButton")));
            Assert.True(Active(Get<Button>(card, "cancelButton")));
            Assert.Equal("已向Bob請求", Get<Text>(card, "missionStatusText").text);
            var friendIcon = Get<Image>(card, "friendIconImage");
            AssetBundleTests.Until(() => friendIcon.enabled);
            Assert.Equal("chara_icon_3", friendIcon.sprite.name);

            var challenge = new BingoEventRequestMission { Friend = new Friend { CharaId = 5, Name = "Ann" }, Mission = new BingoEventMission { Name = "Ann's mission", MissionStatus = BingoEventMissionStatus.Accepted } };
            // An accepted challenge takes over the name, background and friend root, while
            // BingoRequestingMission keeps the earlier request.
            card.UpdateChallengingMission(challenge);
            Assert.Equal("Ann's mission", Get<Text>(card, "nameText").text);
            Assert.Same(requested, card.BingoRequestingMission);
            Assert.True(Get<GameObject>(card, "friendMissionRoot").activeSelf);
            Assert.True(Active(Get<Button>(card, "friendMissionButton")));
            Assert.False(Get<GameObject>(card, "friendInfoLayout").activeSelf);
            Assert.Equal("來自Ann的請求", Get<Text>(card, "friendNameText").text);
            Assert.Same(Get<Sprite>(card, "friendMissionBackgroundSprite"), Get<Image>(card, "backgroundImage").sprite);
            var tsum = Get<Image>(card, "friendTsumImage");
            AssetBundleTests.Until(() => tsum.enabled);
            Assert.Equal("chara_icon_5", tsum.sprite.name);

            var group = Get<CanvasGroup>(card, "canvasGroup");
            // IsOpened turns false at once, but alpha is read only after 16 frames. Open back to 1
            // is given the same 16 frames.
            card.Close();
            Assert.False(card.IsOpened);
            Host.Run(16);
            Assert.Equal(0f, group.alpha);
            card.Open();
            Host.Run(16);
            Assert.Equal(1f, group.alpha);

            // The finished event hides the request button from the next Setup on.
            card.Setup(own, null);
            card.SetEventFinished(true);
            Assert.True(Active(Get<Button>(card, "requestButton")));
            card.Setup(own, null);
            Assert.False(Active(Get<Button>(card, "requestButton")));
        }

        [Fact]
        public void BingoCardRules()
        {
            AssetBundleTests.Serve("chara_icon_3");
            var card = Host.Build<UIBingoEventMission>();
            card.gameObject.SetActive(true);

            // An achieved mission shows its clear mark and no request button.
            card.Setup(new BingoEventMission { MissionStatus = BingoEventMissionStatus.Achieved }, null);
            Assert.True(Get<Image>(card, "missionClearImage").enabled);
            Assert.False(Active(Get<Button>(card, "requestButton")));

            // Accepted and other statuses; a late icon of an earlier friend is dropped.
            var mission = new BingoEventMission();
            // Accepted gives the accepted status, and a mission left at its default status gives
            // an empty status text.
            card.Setup(mission, new BingoEventRequestMission { Friend = new Friend { CharaId = 3, Name = "Bob" }, Mission = new BingoEventMission { MissionStatus = BingoEventMissionStatus.Accepted } });
            Assert.Equal("Bob已接受請求", Get<Text>(card, "missionStatusText").text);
            card.Setup(mission, new BingoEventRequestMission { Friend = new Friend { CharaId = 9, Name = "Cy" }, Mission = new BingoEventMission() });
            Assert.Equal("", Get<Text>(card, "missionStatusText").text);
            // Id 9 is not served, so only id 3's sprite can arrive. Waiting for it in the holder
            // and then five more frames gives its load time to finish before the icon is checked.
            AssetBundleTests.Until(() => ResourceManager.I.CharaSpriteHolder.GetCharaSprite(3) != null);
            Host.Run(5);
            Assert.False(Get<Image>(card, "friendIconImage").enabled);
        }

        [Fact]
        public void NextRewardShowsFinishedCompleteOrIcons()
        {
            var next = Host.Build<UIBingoEventNextReward>();
            next.gameObject.SetActive(true);
            var data = new BingoEventOutGameData { CongratulationsSprite = new Sprite(), EventFinishSprite = new Sprite() };
            // SetAssetBundleUI puts the finish sprite on its image right away.
            next.SetAssetBundleUI(data);
            Assert.Same(data.EventFinishSprite, Get<Image>(next, "eventFinishImage").sprite);
            var root = Get<RectTransform>(next, "rewardRoot");

            // Two reward items give two ItemIcons, each with a min width of 75 and "x" plus the
            // amount. The count text reads current/total, here 12/30.
            next.Set(new BingoEventReward { Items = Coins(100, 5) }, 12, 30, false);
            Assert.Equal("12/30枚完成", Get<Text>(next, "currentCompleteText").text);
            Assert.True(Active(root));
            var icons = root.GetComponentsInChildren<ItemIcon>();
            Assert.Equal(2, icons.Length);
            Assert.Equal(75f, icons[1].GetComponent<LayoutElement>().minWidth);
            Assert.Equal("x5", icons[1].transform.Find("Amount").GetComponent<Text>().text);
            Assert.False(Get<Image>(next, "completeImage").enabled);
            // A new Set replaces the icons rather than adding to them, leaving only the one for 7.
            next.Set(new BingoEventReward { Items = Coins(7) }, 13, 30, false);
            Assert.Equal("x7", root.GetComponentsInChildren<ItemIcon>().Single().transform.Find("Amount").GetComponent<Text>().text);

            // A null reward with all 30 done and the event running shows the complete mark and
            // hides the reward row.
            next.Set(null, 30, 30, false);
            Assert.True(Get<Image>(next, "completeImage").enabled);
            Assert.False(Active(root));

            // When the event is finished, the finish image shows and the complete mark stays off.
            next.Set(null, 30, 30, true);
            Assert.True(Get<Image>(next, "eventFinishImage").enabled);
            Assert.False(Get<Image>(next, "completeImage").enabled);
        }

        [Fact]
        public void RewardDialogSplitsTabsScrollsAndCloses()
        {
            var dialog = Host.Build<UIBingoEventRewardDialog>();
            // Each tab needs its four UI parts set before OpenRewardDialog writes to them.
            var tabs = new[] { new UIBingoEventRewardDialog.TabUI(), new UIBingoEventRewardDialog.TabUI() };
            foreach (var tab in tabs)
            {
                Fields.Set(tab, "activeTabImage", new GameObject().AddComponent<Image>());
                Fields.Set(tab, "currentLabelText", new GameObject().AddComponent<Text>());
                Fields.Set(tab, "rowLabelText", new GameObject().AddComponent<Text>());
                Fields.Set(tab, "currentAchievedText", new GameObject().AddComponent<TextMeshProUGUI>());
            }
            Fields.Set(dialog, "tabUIs", tabs);
            var view = Get<UIBingoEventRewardScrollView>(dialog, "scrollView");
            // A 300-high viewport with 100-high rows shows three rows.
            Get<RectTransform>(view, "viewport").sizeDelta = new Vector2(400f, 300f);
            Get<UIBingoEventRewardListItem>(view, "itemPrefab").gameObject.AddComponent<RectTransform>();
            // Six line-count rewards require 1 to 6, with the first four achieved, and one
            // complete-count reward requires 10. The dialog splits them between the two tabs by
            // Type.
            var rewards = Enumerable.Range(1, 6).Select(i => new BingoEventReward { Type = BingoEventRewardType.LineCount, RequireCount = i, IsAchieved = i <= 4, Items = Coins(i, 7) })
                .Append(new BingoEventReward { Type = BingoEventRewardType.CompleteCount, RequireCount = 10, Items = Coins(50) }).ToArray();
            string Row(UIBingoEventRewardListItem item) => Get<Text>(item, "rewardText").text;

            dialog.OpenRewardDialog(rewards, 4, 12);
            // The third argument, 12, lands in the second tab's achieved text, and the bingo tab
            // opens first.
            Assert.Equal("12", Get<TextMeshProUGUI>(tabs[1], "currentAchievedText").text);
            Assert.True(Get<Image>(tabs[0], "activeTabImage").enabled);
            Assert.False(Get<Image>(tabs[1], "activeTabImage").enabled);
            Assert.Equal("賓果數", Get<Text>(dialog, "scrollLeftLabelText").text);
            // The first reward not achieved (5列) comes second from the top.
            Assert.Equal(300f, Get<RectTransform>(view, "content").anchoredPosition.y);
            // Row i sits i * 100 down, so y = 300 puts index 3 at the top and shows 4列, 5列 and 6列.
            // Only the achieved 4列 has its get image.
            var rows = Items<UIBingoEventRewardListItem>(view);
            Assert.Equal(new[] { "4列", "5列", "6列" }, rows.Select(Row));
            Assert.True(Get<Image>(rows[0], "getImage").enabled);
            Assert.False(Get<Image>(rows[1], "getImage").enabled);
            Assert.Equal(2, rows[0].GetComponentsInChildren<ItemIcon>().Length);
            Assert.True(dialog.gameObject.activeSelf && dialog.IsOpened());

            // Selecting the complete tab twice ends in the same state as once. The list holds its
            // single reward and scrolls back to the top.
            dialog.SelectCompleteTab();
            dialog.SelectCompleteTab();
            Assert.Equal("完成數量", Get<Text>(dialog, "scrollLeftLabelText").text);
            Assert.True(Get<Image>(tabs[1], "activeTabImage").enabled);
            Assert.Equal(new[] { "10枚" }, Items<UIBingoEventRewardListItem>(view).Select(Row));
            Assert.Equal(0f, Get<RectTransform>(view, "content").anchoredPosition.y);
            // Going back to the bingo tab restores its label and rows, with 4列 at the top again.
            dialog.SelectBingoTab();
            Assert.Equal("賓果數", Get<Text>(dialog, "scrollLeftLabelText").text);
            Assert.Equal("4列", Row(Items<UIBingoEventRewardListItem>(view)[0]));

            // IsOpened is false right after back, but the object stays active until the following
            // 15 frames have run.
            Host.Run(15);
            dialog.OnClickBack();
            dialog.OnClickBack();
            Assert.False(dialog.IsOpened());
            Host.Run(15);
            Assert.False(dialog.gameObject.activeSelf);
            Assert.Equal(new[] { "se13", "se13", "se18" }, SoundManager.I.GetComponent<AudioSource>().played.Select(c => c.name));
        }

        [Fact]
        public void BattleRewardRowsShowLeagueAcrossRows()
        {
            AssetBundleTests.Serve("grade_gold", "league_gold", "grade_silver", "league_silver", "item_coin");
            // The viewport shows three 100-high rows.
            var view = ScrollView<UIBattleEventRewardScrollView>(3);
            var gold = new BattleEventLeague { Name = "Gold", UnopenedText = "(locked)", IsReceivedReward = true, IconBackgroundAsset = "grade_gold", IconAsset = "league_gold" };
            // The first entry spans its league over 3 rows, and the second has no league and fills
            // one row.
            var data = new[]
            {
                new EventRewardsExpandData<BattleEventLeague> { index = 0, originData = gold, count = 3, isNeedExpand = true, items = Coins(100, 5) },
                new EventRewardsExpandData<BattleEventLeague> { index = 1, count = 1, isNeedExpand = true, items = Coins(1) },
            };

            view.Init(data.Length, (i, item) => item.Setup(data[i]));
            var rows = Items<UIBattleEventRewardListItem>(view);
            // The league name and unopened text are joined with nothing between them.
            Assert.Equal("Gold(locked)", Get<Text>(rows[0], "leagueText").text);
            var fade = Get<Image>(rows[0], "getFadeImage");
            // IsReceivedReward turns on both the get fade and the get icon.
            Assert.True(fade.enabled && Get<Image>(rows[0], "getIconImage").enabled);
            // For a 3-row league the fade sits at y -100 and is 295 high, with the underline at
            // -250.
            Assert.Equal(-100f, fade.rectTransform.anchoredPosition.y);
            Assert.Equal(295f, fade.rectTransform.sizeDelta.y);
            Assert.Equal(-250f, Get<RectTransform>(rows[0], "underLine").anchoredPosition.y);
            var icons = Get<Transform>(rows[0], "rewardRoot").GetComponentsInChildren<ItemIcon>();
            Assert.Equal(new[] { "x100", "x5" }, icons.Select(i => i.transform.Find("Amount").GetComponent<Text>().text));
            var league = Get<Image>(rows[0], "leagueIconImage");
            AssetBundleTests.Until(() => league.enabled);
            Assert.Equal("league_gold", league.sprite.name);
            Assert.Equal("grade_gold", Get<Image>(rows[0], "gradeIconImage").sprite.name);
            // Setup answers false for this expanded entry, and true for the one-row league entry
            // below.
            Assert.False(rows[0].Setup(data[0]));

            // A row with no league under an expanded one: no name, mark, line, icons or rewards.
            Assert.Equal("", Get<Text>(rows[1], "leagueText").text);
            Assert.False(Get<Image>(rows[1], "getFadeImage").enabled || Active(Get<RectTransform>(rows[1], "underLine")));
            Assert.False(Get<Image>(rows[1], "gradeIconImage").enabled);
            Assert.Empty(Get<Transform>(rows[1], "rewardRoot").GetComponentsInChildren<ItemIcon>());

            // The list closes before a row's league icons arrive: the late load leaves it alone.
            var silver = new BattleEventLeague { Name = "Silver", IconBackgroundAsset = "grade_silver", IconAsset = "league_silver" };
            Assert.True(rows[1].Setup(new EventRewardsExpandData<BattleEventLeague> { index = 2, originData = silver, count = 1, items = Coins(1) }));
            // The view is destroyed before the silver icons are awaited, and the load still calls
            // back with a sprite.
            Object.Destroy(view.gameObject);
            Sprite arrived = null;
            BattleEventUtil.LoadGradeAndLeagueIcon("grade_silver", "league_silver", (grade, league) => arrived = league);
            AssetBundleTests.Until(() => arrived != null);
            Assert.NotNull(arrived);
        }

        [Fact]
        public void TreasureStayEffectReachesEveryPooledItem()
        {
            var view = ScrollView<UITreasureScrollView>(2);
            // One row: one item, two empty slots.
            view.Init(1, (i, item) => true);
            // The stay effect is switched off before the second Init, so the checks at the end
            // show that the effect reaches the pool it leaves.
            view.SetActiveStayEffect(false);
            int setups = 0;
            // Ten items in a two-row viewport get only 3 pooled items set up.
            view.Init(10, (i, item) => ++setups > 0);
            Assert.Equal(3, setups);

            // Scrolling by one row moves one item, to the row it comes to show.
            Get<RectTransform>(view, "content").anchoredPosition = new Vector2(0f, 150f);
            Host.Step();
            Assert.Equal(4, setups);
            Assert.Equal(new[] { -100f, -200f, -300f }, Items<TreasureBubbleItem>(view).Select(i => i.transform.localPosition.y));

            // This reads the whole pool, including any slot with a negative Index that Items would
            // skip.
            var pool = Get<UITreasureScrollView.PoolItem[]>(view, "PoolItems");
            view.SetActiveStayEffect(false);
            Assert.All(pool, p => Assert.False(Get<GameObject>(p.Item, "stayEffect").activeSelf));
            view.SetActiveStayEffect(true);
            Assert.All(pool, p => Assert.True(Get<GameObject>(p.Item, "stayEffect").activeSelf));
        }
    }
}
