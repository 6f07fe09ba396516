using System;
using System.Linq;
using Dpuzzle.Net;
using Tests.Brarovik;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests.Dpuzzle
{
    /// <summary>The mission button, the footer icon, the friend sort button, the map pool and the result screen.</summary>
    public class GameUITests
    {
        public GameUITests()
        {
            Host.Reset();
            Screen.safeArea = default;
        }

        [Fact]
        public void MissionButtonShowsRewardImageAndEffect()
        {
            AssetBundleTests.Serve("mission_reward");
            var decoration = Host.Build<MissionButtonDecoration>();
            decoration.gameObject.SetActive(true);
            Host.Step();
            var effect = Fields.Get<Transform>(decoration, "effectRoot").Find("effectPrefab(Clone)");
            Assert.True(effect.gameObject.activeSelf);

            var image = Fields.Get<Image>(decoration, "missionRewardImage");
            decoration.LoadMissionRewardImage("mission_reward");
            Assert.False(image.enabled);
            AssetBundleTests.Until(() => image.enabled);
            Assert.Equal("mission_reward", image.sprite.name);
            Assert.True(Fields.Get<GameObject>(decoration, "root").activeSelf);

            decoration.LoadMissionRewardImage("");
            Assert.False(Fields.Get<GameObject>(decoration, "root").activeSelf);
        }

        [Fact]
        public void FooterIconShowsOwnCharaOnceTheSavedUsersCharaLoads()
        {
            AssetBundleTests.Serve("chara_icon_7");
            var icon = Host.Build<MyTsumIcon>();
            icon.gameObject.SetActive(true);
            var image = Fields.Get<Image>(icon, "iconImage");

            GlobalDataManager.I.User = new User { CharaId = 7, MyChara = new UserChara { CharaId = 7, Level = 12 } };
            Assert.False(image.enabled);
            AssetBundleTests.Until(() => image.enabled);
            Assert.Equal("chara_icon_7", image.sprite.name);
            Assert.Same(ResourceManager.I.CharaSpriteHolder.GetCharaSprite(7), image.sprite);
            Assert.Equal("Lv.12", Fields.Get<Text>(icon, "tsumLevelText").text);
        }

        [Fact]
        public void SortButtonSlidesAndShowsLabels()
        {
            Screen.safeArea = new Rect(0f, 20f, 720f, 1240f);
            var button = Host.Build<UIFriendSortButton>();
            var trans = Fields.Get<RectTransform>(button, "sortButtonTrans");
            trans.anchoredPosition = new Vector2(0f, 100f);
            button.gameObject.SetActive(true);
            Host.Run(15);
            Assert.Equal(-50f, trans.anchoredPosition.y);

            bool shown = false;
            button.ShowSortButton(() => shown = true);
            Host.Run(6);
            Assert.InRange(trans.anchoredPosition.y, -49f, 119f);
            Host.Run(9);
            Assert.True(shown);
            Assert.Equal(120f, trans.anchoredPosition.y);

            var text = Fields.Get<Text>(button, "sortButtonText");
            button.SetSortType(FriendSortType.FriendPoint);
            Assert.Equal("好友點數", text.text);
            button.SetSortType(FriendSortType.TicketExpire);
            Assert.Equal("票券期限", text.text);
            int clicks = 0;
            button.SetButtonAction("排序", () => clicks += 10);
            button.SetButtonAction("排序", () => clicks++);
            Fields.Get<Button>(button, "sortButton").onClick.Invoke();
            Assert.Equal(1, clicks);
            Assert.Equal("排序", text.text);
        }

        [Fact]
        public void MapPoolHandsOutIconsAndDotsAndGrows()
        {
            var resource = Host.Build<StageIcon>();
            Fields.Set(resource, "materials", new[] { new Material { name = "star" }, new Material { name = "lock" } });
            resource.gameObject.SetActive(true);
            var map = new GameObject("map").transform;
            var pool = new MapStagePool();

            pool.CreateStageIcons(map, resource.gameObject, 3);
            Assert.Equal(3, map.childCount);
            var icons = Enumerable.Range(0, 4).Select(i => pool.GetStageIcon()).ToList();
            Assert.Equal(13, map.childCount);
            Assert.All(icons, icon => Assert.False(icon.activeSelf));
            var first = icons[0].GetComponent<StageIcon>();
            Assert.NotSame(resource[0], first[0]);
            Assert.Same(first[0], icons[2].GetComponent<StageIcon>()[0]);
            Assert.Same(first[1], icons[1].GetComponent<StageIcon>()[1]);
            Assert.NotSame(first[0], icons[3].GetComponent<StageIcon>()[0]);
            icons[1].SetActive(true);
            pool.HideStageIcons();
            Assert.False(icons[1].activeSelf);
            Assert.Same(icons[0], pool.GetStageIcon());

            var dots = new GameObject("dots").transform;
            pool.CreateStageDots(dots, new GameObject("dot"), 2);
            Assert.True(dots.GetChild(0).gameObject.activeSelf);
            pool.HideStageDots();
            Assert.False(dots.GetChild(1).gameObject.activeSelf);
            var dot = pool.GetStageDot();
            pool.GetStageDot();
            pool.GetStageDot();
            Assert.Equal(12, dots.childCount);
            Assert.Same(dots.GetChild(0).gameObject, dot);
        }

        [Fact]
        public void ThrowingCharaHoldsAndThrowsObjects()
        {
            var go = new GameObject("chara", typeof(Animator), typeof(CharaModelFaceControl), typeof(ResultThrowChara));
            var faces = new[] { new GameObject("smile"), new GameObject("cry") };
            Fields.Set(go.GetComponent<CharaModelFaceControl>(), "faces", faces);
            var joint = new GameObject(ResultThrowChara.FollowJointName).transform;
            joint.SetParent(go.transform);
            var chara = go.GetComponent<ResultThrowChara>();
            var controller = new RuntimeAnimatorController();

            chara.Initialize(controller, 0.5f);
            Assert.Equal(5, joint.gameObject.layer);
            Assert.Equal(Vector3.one, go.transform.localScale);
            Assert.Equal(180f, go.transform.localEulerAngles.y, 3);
            Assert.Same(controller, go.GetComponent<Animator>().runtimeAnimatorController);
            Assert.False(faces[1].activeSelf);

            var box = new GameObject("box");
            var chest = new GameObject("chest");
            var sparkle = new GameObject("sparkle");
            chara.HaveItObj(box, sparkle);
            chara.HaveItObj(chest, null);
            Assert.Same(joint, chest.transform.parent);
            Assert.Equal(0.03f, chest.transform.localPosition.y, 5);
            Assert.Equal(5, box.layer);
            Assert.False(sparkle.activeSelf);

            chara.Play(ResultThrowChara.StateThrow);
            Assert.True(chara.IsPlaying(ResultThrowChara.StateThrow));
            Assert.False(chara.IsPlaying(ResultThrowChara.StateIdle));
            var pile = new GameObject("pile").transform;
            int thrown = 0;
            chara.Throw(0, new Vector3(3f, 1f, 0f), pile, () => thrown++);
            Assert.True(sparkle.activeSelf);
            Host.Run(30);
            Assert.Equal(0, thrown);
            Host.Run(16);
            Assert.Equal(1, thrown);
            Assert.Equal(new Vector3(3f, 1f, 0f), box.transform.localPosition);
            Assert.False(box.activeSelf);
            Assert.False(chara.IsCompleteThrow());
            chara.Throw(1, Vector3.zero, pile, () => thrown++);
            Host.Run(46);
            Assert.True(chara.IsCompleteThrow());
            Assert.False(chara.IsPlaying());
        }

        [Fact]
        public void ResultStateShowsPanelFillsGaugeAndHidesIt()
        {
            var control = Host.Build<UIResultControl>();
            var panel = new GameObject("TotalScoreEventPanel");
            panel.SetActive(false);
            Fields.Set(control, "panels", new[] { panel });
            control.gameObject.SetActive(true);
            var root = new GameObject("gauge");
            var fill = root.AddComponent<SlicedImageFillHorizon>();
            var points = new GameObject("points").AddComponent<Text>();
            var state = new ResultState_TotalPointEventCommon(control, new UIEventResultGaugeBase(root, fill, points, 100, 300, 400));

            control.ChangeState(state);
            Assert.True(panel.activeSelf);
            Host.Run(30);
            Assert.True(root != null);
            Assert.InRange(((RectTransform)fill.transform).sizeDelta.x, 45f, 55f);
            Host.Run(32);
            Assert.True(root == null);
            Assert.Equal("300/400", points.text);

            // A skip ends the state at once, and its flag is cleared on the way out.
            root = new GameObject("gauge");
            control.ChangeState(new ResultState_TotalPointEventCommon(control, new UIEventResultGaugeBase(root, root.AddComponent<SlicedImageFillHorizon>(), points, 0, 50, 400)));
            Host.Step();
            control.IsSkip = true;
            Host.Run(2);
            Assert.True(root == null);
            Assert.False(control.IsSkip);
            Assert.NotEqual("50/400", points.text);
        }
    }
}
