using System.Linq;
using Dpuzzle.Net;
using TMPro;
using Tests.Brarovik;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests.Dpuzzle
{
    /// <summary>A mission row of the missions dialog.</summary>
    public class MissionItemTests
    {
        public MissionItemTests()
        {
            Host.Reset();
        }

        // The row as its prefab holds it: the receive button sits on its object and calls OnClickReceive.
        static MissionItem Row()
        {
            var row = Host.Build<MissionItem>();
            var button = Fields.Get<Button>(row, "receiveButton");
            Fields.Set(row, "receiveButtonObject", button.gameObject);
            button.onClick.AddListener(row.OnClickReceive);
            row.gameObject.SetActive(true);
            return row;
        }

        static Mission NewMission(int id, MissionState state, ItemType rewardType = ItemType.Coin, int amount = 100, int current = 12)
        {
            return new Mission { Id = id, Name = "Clear {0} stages", RequiredCount = 10, CurrentCount = current, State = state, BackgroundAssetName = "", RewardItem = new Item { Type = rewardType, Amount = amount } };
        }

        static bool Active(MissionItem row, string part) => Fields.Get<GameObject>(row, part).activeSelf;

        static bool Shown(MissionItem row, string image) => Fields.Get<Image>(row, image).enabled;

        static string Text(MissionItem row, string text) => Fields.Get<Text>(row, text).text;

        static string Marker(MissionItem row) => Fields.Get<CommonUIManager.MarkerName>(Fields.Get<ButtonMarker>(row, "marker"), "markerName").ToString();

        static Text Amount(MissionItem row) => row.GetComponentInChildren<ItemIcon>().transform.Find("Amount").GetComponent<Text>();

        [Fact]
        public void RowShowsAchievedMissionAndReceivesIt()
        {
            AssetBundleTests.Serve("item_coin", "mission_banner");
            var row = Row();
            int received = 0, removed = 0;
            var mission = NewMission(1, MissionState.Achieved);

            Assert.True(row.Set(mission, MissionDialog.UIMissionType.Daily, () => received++));
            Assert.Equal("Clear 10 stages", Text(row, "missionText"));
            Assert.Equal("10/10", Text(row, "guageText"));
            Assert.Equal(1f, Fields.Get<SlicedImageFillHorizon>(row, "guageImage").FillAmount);
            Assert.False(Active(row, "guageObject"));
            Assert.True(Active(row, "receiveButtonObject"));
            Assert.True(Shown(row, "clearImage"));
            Assert.False(Shown(row, "getImage"));
            Assert.False(Active(row, "remainingTimeObject"));
            Assert.Equal("MapMissionDialogDailyMissionContentsComplete", Marker(row));
            Assert.Equal(24f, Fields.Get<Transform>(row, "rewardRoot").localPosition.y);
            Assert.Equal(Fields.Get<Sprite>(row, "dailyDefaultImage"), Fields.Get<Image>(row, "backgroundImage").sprite);
            var icon = row.GetComponentInChildren<ItemIcon>().transform.Find("Icon").GetComponent<Image>();
            AssetBundleTests.Until(() => icon.enabled);
            Assert.Equal("item_coin", icon.sprite.name);
            Assert.Equal("x100", Amount(row).text);

            Fields.Get<Button>(row, "receiveButton").onClick.Invoke();
            Assert.Equal(1, received);
            Assert.Equal("se13", SoundManager.I.GetComponent<AudioSource>().played.Single().name);

            mission.State = MissionState.Received;
            Assert.False(row.Set(mission, MissionDialog.UIMissionType.Daily));
            row.ReceivedCompleted();
            Assert.False(Active(row, "receiveButtonObject"));
            Assert.True(Shown(row, "getImage"));
            Assert.True(Shown(row, "glayFadeImage"));
            Assert.Equal("MapMissionDialogDailyMissionContents", Marker(row));

            row.PlayRemoveAnimation(() => removed++);
            Host.Run(30);
            var root = Fields.Get<RectTransform>(row, "rootRectTransform");
            Assert.Equal(0, removed);
            Assert.True(Fields.Get<CanvasGroup>(row, "canvasGroup").alpha < 1f);
            Host.Run(10);
            Assert.Equal(1, removed);
            Assert.Equal(Vector3.one, root.localScale);
            Assert.Equal(750f, root.anchoredPosition.x);
            Assert.Equal(1f, Fields.Get<CanvasGroup>(row, "canvasGroup").alpha);

            // A banner shows only its background, once loaded.
            Assert.True(row.Set(new Mission { Id = 9, IsMissionBanner = true, BackgroundAssetName = "mission_banner" }, MissionDialog.UIMissionType.Daily));
            var background = Fields.Get<Image>(row, "backgroundImage");
            Assert.False(background.enabled);
            Assert.False(Active(row, "rootExcludeBackground"));
            AssetBundleTests.Until(() => background.enabled);
            Assert.Equal("mission_banner", background.sprite.name);
        }

        [Fact]
        public void RowShowsItsBackgroundFromTheGameServer()
        {
            var loader = AssetBundleTests.Serve("mission_bg_daily", "mission_bg_special");
            var row = Row();
            var mission = NewMission(3, MissionState.NotAchieved);
            mission.BackgroundAssetName = "mission_bg_daily";

            row.Set(mission, MissionDialog.UIMissionType.Daily);
            Assert.False(row.gameObject.activeSelf);
            AssetBundleTests.Until(() => row.gameObject.activeSelf);
            Assert.Equal("mission_bg_daily", Fields.Get<Image>(row, "backgroundImage").sprite.name);

            // A row destroyed before its background arrives: the late load leaves it alone.
            var gone = Row();
            var special = NewMission(4, MissionState.NotAchieved);
            special.BackgroundAssetName = "mission_bg_special";
            gone.Set(special, MissionDialog.UIMissionType.Special);
            Object.Destroy(gone.gameObject);
            Sprite arrived = null;
            loader.Load<Sprite>("mission_bg_special", sprite => arrived = sprite);
            AssetBundleTests.Until(() => arrived != null);
            Assert.NotNull(arrived);
        }

        [Fact]
        public void RowRulesForKindsStatesAndExpiry()
        {
            var row = Row();

            // Not achieved: the gauge shows its share; over-achievement is clamped (see above).
            row.Set(NewMission(2, MissionState.NotAchieved, current: 3), MissionDialog.UIMissionType.Special);
            Assert.Equal("3/10", Text(row, "guageText"));
            Assert.True(Active(row, "guageObject"));
            Assert.False(Active(row, "receiveButtonObject"));
            Assert.False(Shown(row, "clearImage"));
            Assert.Equal(8.6f, Fields.Get<Transform>(row, "rewardRoot").localPosition.y);
            Assert.Equal(Fields.Get<Sprite>(row, "specialDefaultImage"), Fields.Get<Image>(row, "backgroundImage").sprite);

            // An event mission rewarding event points shows its cup points in place of the reward and button.
            row.Set(NewMission(3, MissionState.Achieved, ItemType.EventPoint, 30), MissionDialog.UIMissionType.Event);
            Assert.Equal("+30", Fields.Get<TextMeshProUGUI>(row, "cupPointText").text);
            Assert.True(Active(row, "cupPointObj"));
            Assert.False(Active(row, "receiveButtonObject"));
            Assert.False(Fields.Get<Transform>(row, "rewardRoot").gameObject.activeSelf);
            Assert.Equal(262.9f, Fields.Get<Text>(row, "missionText").rectTransform.sizeDelta.x);

            // The amount shows from 1, except for a single support item.
            row.Set(NewMission(4, MissionState.NotAchieved, ItemType.SupportItem, 1), MissionDialog.UIMissionType.Daily);
            Assert.False(Amount(row).enabled);
            Assert.Equal(285.1f, Fields.Get<Text>(row, "missionText").rectTransform.sizeDelta.x);
            row.Set(NewMission(5, MissionState.NotAchieved, ItemType.SupportItem, 2), MissionDialog.UIMissionType.Daily);
            Assert.True(Amount(row).enabled);
            row.Set(NewMission(6, MissionState.NotAchieved, ItemType.Coin, 0), MissionDialog.UIMissionType.Daily);
            Assert.False(Amount(row).enabled);

            // A countdown shows its largest unit; at expiry the row says so and hides the receive button.
            var lasting = NewMission(7, MissionState.Achieved);
            lasting.ExpireTimestamp = GlobalDataManager.I.Time.Now.AddDays(2).AddHours(1).ToString("o");
            row.Set(lasting, MissionDialog.UIMissionType.Daily);
            Assert.Equal("剩下2天", Text(row, "remainingTimeText"));
            var expiring = NewMission(8, MissionState.Achieved);
            expiring.ExpireTimestamp = GlobalDataManager.I.Time.Now.AddSeconds(2.5).ToString("o");
            row.Set(expiring, MissionDialog.UIMissionType.Daily);
            Assert.True(Active(row, "remainingTimeObject"));
            Assert.Equal("剩下3秒", Text(row, "remainingTimeText"));
            Assert.True(Active(row, "receiveButtonObject"));
            Host.Run(60);
            Assert.Equal("剩下2秒", Text(row, "remainingTimeText"));
            Host.Run(100);
            Assert.Equal("期限到期", Text(row, "remainingTimeText"));
            Assert.False(Active(row, "receiveButtonObject"));
            Assert.True(expiring.IsExpire());
        }
    }
}
