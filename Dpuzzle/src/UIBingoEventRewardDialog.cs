/*
 * Reward dialog with two tabs: rewards for bingo lines and rewards for completed squares.
 * OpenRewardDialog writes both achieved counts and splits the reward array by type. It then lets
 * ChangeTabType pick the list for the current tab, refill the scroll view and scroll near the
 * first unachieved reward before the dialog opens. The tab buttons call the Select methods, which
 * switch the list only when the tab actually changes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Dpuzzle.Net;

public class UIBingoEventRewardDialog : DialogBase {
    /// <summary>
    /// Bingo and Complete are used as indexes into tabUIs, so that array must hold those tabs in
    /// this order.
    /// </summary>
    public enum RewardTabType {
        Bingo,
        Complete,
        Max,
    }

    // UI選擇中的tab
    [Serializable]
    public class TabUI {
        // 選初哪個tab的image
        [SerializeField]
        private Image activeTabImage;
        // 數量對照的標籤
        [SerializeField]
        private Text currentLabelText;
        // 對應的數量
        [SerializeField]
        private Text rowLabelText;
        // 目前達成的數量
        [SerializeField]
        private TextMeshProUGUI currentAchievedText;

        // 設定此分頁是否啟用
        public void SetEnableUI(bool enable) {
            activeTabImage.SetEnableCheck(enable);
            currentLabelText.SetEnableCheck(enable);
            rowLabelText.SetEnableCheck(enable);
            currentAchievedText.SetEnableCheck(enable);
        }

        // 設定目前達成的數量
        public void SetCurrentAchievedCount(int count) {
            currentAchievedText.text = count.ToString();
        }
    }

    [Header("背景画像"), SerializeField]
    private Image backgroundImage;

    [Header("TabUI"), SerializeField]
    private TabUI[] tabUIs;

    [SerializeField]
    private Text scrollLeftLabelText;

    [Header("ScrollView"), SerializeField]
    private UIBingoEventRewardScrollView scrollView;

    // 目前選擇中的分頁
    private RewardTabType currentTabType;

    // 全部的達到賓果報酬
    private BingoEventReward[] lineClearRewards;

    // 看全部的達成GET報酬
    private BingoEventReward[] completeClearRewards;

    // 顯示中的報酬
    private BingoEventReward[] currentRewards;

    // 開啟賓果報酬視窗
    public void OpenRewardDialog(BingoEventReward[] rewards, int lineClearCount, int completeCount) {
        tabUIs[(int)RewardTabType.Bingo].SetCurrentAchievedCount(lineClearCount);
        tabUIs[(int)RewardTabType.Complete].SetCurrentAchievedCount(completeCount);

        // 兩個報酬獎勵
        lineClearRewards = Array.FindAll(rewards, reward => reward.Type == BingoEventRewardType.LineCount);
        completeClearRewards = Array.FindAll(rewards, reward => reward.Type == BingoEventRewardType.CompleteCount);
        
        // ChangeTabType replaces this with the list for currentTabType, which keeps its value
        // between openings, so a reopened dialog shows the tab chosen last time.
        currentRewards = lineClearRewards;
        ChangeTabType();
        OpenDialog(true, null, null, null);
    }

    public void SetBackgroundImage(Sprite backgroundSprite) {
        backgroundImage.sprite = backgroundSprite;
        // Sliced mode stretches the sprite's centre and keeps its borders when the background is
        // resized.
        backgroundImage.type = Image.Type.Sliced;

        backgroundImage.SetEnableCheck(backgroundSprite != null);
    }

    // 初始化ScrollView
    private void InitilizeScrollView() {
        scrollView.Init(currentRewards.Length, UpdateListView);

        // 把捲軸移到未完成任務前一個項目
        scrollView.SetContentPositionByIndex(Mathf.Max(0, FindNotAchievdRewardFirstIndex() - 1), 0f, 0f);
    }

    // ScrollView列表設定
    private bool UpdateListView(int index, UIBingoEventRewardListItem item) {
        // Returns the item's Setup result, which is false when that row already shows this reward.
        return item.Setup(currentRewards[index]);
    }

    // 找到第一個未達成任務的位置
    private int FindNotAchievdRewardFirstIndex() {
        // FindIndex gives -1 when every reward is achieved, and Max turns that into 0.
        var index = Array.FindIndex(currentRewards, reward => !reward.IsAchieved);
        return Mathf.Max(0, index);
    }

    // 切換分頁狀態
    private void ChangeTabType() {
        tabUIs[(int)RewardTabType.Bingo].SetEnableUI(currentTabType == RewardTabType.Bingo);
        tabUIs[(int)RewardTabType.Complete].SetEnableUI(currentTabType == RewardTabType.Complete);

        switch (currentTabType) {
            case RewardTabType.Bingo:
                scrollLeftLabelText.text = "賓果數";
                currentRewards = lineClearRewards;
                break;
            case RewardTabType.Complete:
                scrollLeftLabelText.text = "完成數量";
                currentRewards = completeClearRewards;
                break;
            default:
                scrollLeftLabelText.text = string.Empty;
                break;
        }

        // 重新刷新列表
        InitilizeScrollView();
    }

    // 關閉視窗時要播放的音效
    protected override void OnClose() {
        PlayCloseSE(18u);
    }

    // 選擇BINGO分頁
    public void SelectBingoTab() {
        // Re-selecting the current tab returns early, so the list is not rebuilt and no sound
        // plays.
        if (currentTabType == RewardTabType.Bingo) {
            return;
        }

        currentTabType = RewardTabType.Bingo;
        ChangeTabType();
        PlayOpenSE(13u);
    }

    // 選擇目前擁有數量分頁
    public void SelectCompleteTab() {
        if (currentTabType == RewardTabType.Complete) {
            return;
        }

        currentTabType = RewardTabType.Complete;
        ChangeTabType();
        PlayOpenSE(13u);
    }

    // 關閉視窗按鈕
    public void OnClickBack() {
        // Ignores presses while the dialog is not open, for example during its closing.
        if (IsOpened() == false) {
            return;
        }

        CloseDialog(null, null);
    }
}
