/*
 * Renders one row of the reward list: the required line or square count, an achieved overlay, and
 * up to three item icons. Setup returns false without touching the row when the same reward object
 * is passed again, which lets the scroll view skip redundant updates. The icons are created on
 * first use and reused whenever the row is bound to another reward.
 */
using UnityEngine;
using UnityEngine.UI;
using Dpuzzle.Net;

public class UIBingoEventRewardListItem : MonoBehaviour {
    private const int ItemIconSize = 75;

    /// <summary>
    /// Reward items past the third are not shown.
    /// </summary>
    private const int RewardMax = 3;

    // 圖示數量的格式
    [SerializeField]
    private Text rewardText;

    // 目前達成的列表陰影
    [SerializeField]
    private Image getFadeImage;

    // 目前獎勵達成的文字圖像
    [SerializeField]
    private Image getImage;

    [SerializeField]
    private RectTransform rewardRoot;

    private BingoEventReward reward;

    private ItemIcon[] itemIcons;


    public bool Setup(BingoEventReward reward) {
        // Compares references, so only the exact same reward object counts as unchanged.
        if (this.reward == reward) {
            return false;
        }
        
        this.reward = reward;

        // 數量格式的資料
        var scoreFormatText = string.Empty;
        // Any other reward type leaves the format empty, so the count text is blank.
        switch (reward.Type) {
                // 11列
                case BingoEventRewardType.LineCount:
                    scoreFormatText = "{0}列";
                    break;
                // 130枚
                case BingoEventRewardType.CompleteCount:
                    scoreFormatText = "{0}枚";
                    break;
        }

        // 顯示目前的進度
        rewardText.text = string.Format(scoreFormatText, reward.RequireCount);

        // 設定達成進度，設定獎勵狀態
        getFadeImage.SetEnableCheck(reward.IsAchieved);
        getImage.SetEnableCheck(reward.IsAchieved);

        // 圖片第一次碼表還沒有產生時產生顯示物件
        if (itemIcons == null) {
            itemIcons = new ItemIcon[RewardMax];
            for (var i = 0; i < RewardMax; i++) {
                var itemIcon = ItemIcon.Create(rewardRoot);
                var layoutElement = itemIcon.gameObject.AddComponent<LayoutElement>();
                layoutElement.minHeight = ItemIconSize;
                layoutElement.minWidth = ItemIconSize;
                itemIcons[i] = itemIcon;
            }
        }

        // 把報酬設定給圖示看板
        for (var i = 0; i < RewardMax; i++) {
            // Slots beyond the reward's item count are hidden, e.g. a two-item reward hides the
            // third icon.
            if (reward.Items.Length <= i) {
                itemIcons[i].gameObject.SetActiveCheck(false);
                continue;
            }
            itemIcons[i].SetItem(reward.Items[i], ItemIconSize, true, ItemIcon.TextPlacement.OnIcon);
            itemIcons[i].gameObject.SetActiveCheck(true);
        }

        return true;
    }
}
