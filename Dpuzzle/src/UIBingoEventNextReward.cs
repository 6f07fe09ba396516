/*
 * Fills the "next reward" panel with the completion count and one of three mutually exclusive
 * views. An event-finished image takes precedence over a fully-complete image, and the next
 * reward's item icons are shown only when neither applies. SetAssetBundleUI supplies the sprites
 * for the two status images.
 */
using UnityEngine;
using UnityEngine.UI;
using Brarovik;
using Dpuzzle;
using Dpuzzle.Net;

public class UIBingoEventNextReward : MonoBehaviour {
    private const float RewardItemSize = 75f;

    [Header("完成數量"), SerializeField]
    private Text currentCompleteText;

    [Header("報酬圖示"), SerializeField]
    private RectTransform rewardRoot;

    [Header("報酬完成全部達成圖像"), SerializeField]
    private Image completeImage;

    // 活動已經結束的圖像
    [SerializeField]
    private Image eventFinishImage;

    /// <summary>
    /// nextReward is read only in the last branch, so it may be null when the event is finished or
    /// the count is reached, for example 25 of 25.
    /// </summary>
    public void Set(BingoEventReward nextReward, int currentCompleteCount, int maxCompleteCount, bool isEventFinished) {
        // XX/XXX枚完成
        currentCompleteText.text = string.Format(Singleton<MessageManager>.I.GetMessage(Message.BINGO_COMPLETE_DESCRIPTION), currentCompleteCount, maxCompleteCount);

        // 是否活動已經完成
        if (isEventFinished) {
            eventFinishImage.SetEnableCheck(true);
            rewardRoot.gameObject.SetActiveCheck(false);
            completeImage.SetEnableCheck(false);
        }
        // 是否已經完成活動設定的數量全部
        else if(currentCompleteCount >= maxCompleteCount) {
            completeImage.SetEnableCheck(true);
            rewardRoot.gameObject.SetActiveCheck(false);
            eventFinishImage.SetEnableCheck(false);
        } else {
            rewardRoot.gameObject.SetActiveCheck(true);
            completeImage.SetEnableCheck(false);
            eventFinishImage.SetEnableCheck(false);

            // The icons of an earlier Set give way to this reward's.
            foreach (Transform child in rewardRoot) {
                // Destroy takes effect at the end of the frame, so the old icons still sit under
                // rewardRoot while the new ones are added.
                Destroy(child.gameObject);
            }
            for (var i = 0; i < nextReward.Items.Length; i++) {
                var itemIcon = ItemIcon.Create(rewardRoot);
                itemIcon.SetItem(nextReward.Items[i], RewardItemSize, true, ItemIcon.TextPlacement.OnIcon);

                // The minimum size makes the parent layout give each icon 75 by 75 units.
                var layoutElement = itemIcon.gameObject.AddComponent<LayoutElement>();
                layoutElement.minWidth = layoutElement.minHeight = RewardItemSize;
            }
        }
    }

    public void SetAssetBundleUI(BingoEventOutGameData outGameData) {
        completeImage.sprite = outGameData.CongratulationsSprite;
        eventFinishImage.sprite = outGameData.EventFinishSprite;
    }
}
