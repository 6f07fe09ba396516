/*
 * A list row that shows one league entry: its name, grade and league icons, a "received" overlay
 * and icon, an under line, and a row of reward item icons. Setup fills the row from one expanded
 * entry and skips the work when the row already shows that entry's index. The overlay and under
 * line are moved and sized from the entry's row count. Reward icons come from a pool that only
 * grows. The two league icons load asynchronously, and a callback is dropped if a later Setup has
 * asked for other paths.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>リーグと報酬の表示Item</summary>
public class UIBattleEventRewardListItem : MonoBehaviour
{
    [Header("全体")]
    [SerializeField] private RectTransform root = default;
    [SerializeField] private Image getFadeImage = default;
    [SerializeField] private Image getIconImage = default;

    [Header("左側")]
    [SerializeField] private Text leagueText = default;
    [SerializeField] private Image gradeIconImage = default;
    [SerializeField] private Image leagueIconImage = default;

    [Header("右側")]
    [SerializeField] private Transform rewardRoot = default;

    [Header("下側")]
    [SerializeField] private RectTransform underLine = default;

    private int rowIndex = -1;
    private ItemIcon[] rewardsPool = null;

    public bool Setup(EventRewardsExpandData<Dpuzzle.Net.BattleEventLeague> leagueExpandData)
    {
        // Returns true only when the row was actually refreshed; setting the same index again
        // changes nothing.
        if (rowIndex == leagueExpandData.index)
        {
            return false;
        }

        rowIndex = leagueExpandData.index;

        getFadeImage.SetEnableCheck(leagueExpandData.originData != null && leagueExpandData.originData.IsReceivedReward);
        getIconImage.SetEnableCheck(leagueExpandData.originData != null && leagueExpandData.originData.IsReceivedReward);

        if (getFadeImage.enabled)
        {
            // Example: count 3 and a root height of 100 give y = -100 and height 3 * 100 - 5 =
            // 295, so one overlay spans all three rows.
            getFadeImage.rectTransform.SetAnchoredPositionY(-root.sizeDelta.y * 0.5f * (leagueExpandData.count - 1));
            getFadeImage.rectTransform.sizeDelta = new Vector2(getFadeImage.rectTransform.sizeDelta.x, root.rect.height * leagueExpandData.count - 5f);
        }

        if (getIconImage.enabled)
        {
            getIconImage.rectTransform.SetAnchoredPositionY(-root.sizeDelta.y * 0.5f * (leagueExpandData.count - 1));
        }

        string leagueName = leagueExpandData.originData != null ? leagueExpandData.originData.Name : string.Empty;
        if (leagueExpandData.originData != null && !leagueExpandData.originData.IsOpened)
        {
            leagueName += leagueExpandData.originData.UnopenedText;
        }
        leagueText.text = leagueName;

        // Hidden only for an expanded entry that fills a single row; every non-expanded entry and
        // every multi-row expanded entry shows it.
        this.underLine.gameObject.SetActiveCheck((leagueExpandData.isNeedExpand && leagueExpandData.count > 1) || !leagueExpandData.isNeedExpand);
        if (this.underLine.gameObject.activeSelf)
        {
            // Example: count 2 and row height 100 give y = -(1 + 0.5) * 100 = -150.
            this.underLine.SetAnchoredPositionY(-(leagueExpandData.count - 1 + 0.5f) * root.rect.height);
        }

        if (leagueExpandData.originData == null)
        {
            // A row without league data hides its icons but keeps the pool for later reuse.
            if (rewardsPool != null)
            {
                for (int i = 0; i < rewardsPool.Length; i++)
                {
                    rewardsPool[i].gameObject.SetActiveCheck(false);
                }
            }
        }
        else
        {
            // The pool only grows. Existing icons are carried over and new ones are created only
            // for the extra slots, so no icon is destroyed here.
            if (rewardsPool == null || leagueExpandData.items.Length > rewardsPool.Length)
            {
                ItemIcon[] newRewardPools = new ItemIcon[leagueExpandData.items.Length];
                for (int i = 0; i < newRewardPools.Length; i++)
                {
                    if (rewardsPool != null && i < rewardsPool.Length)
                    {
                        newRewardPools[i] = rewardsPool[i];
                    }
                    else
                    {
                        newRewardPools[i] = CreateItemIcon();
                    }
                }
                rewardsPool = newRewardPools;
            }

            for (int i = 0; i < rewardsPool.Length; i++)
            {
                // Pooled icons beyond this entry's item count are hidden rather than removed.
                if (leagueExpandData.items.Length <= i)
                {
                    rewardsPool[i].gameObject.SetActiveCheck(false);
                }
                else
                {
                    rewardsPool[i].SetItem(leagueExpandData.items[i], REWARD_SIZE, true, ItemIcon.TextPlacement.OnIcon);
                    rewardsPool[i].gameObject.SetActiveCheck(true);
                }
            }
        }

        LoadSpriteForLeagueIcon(leagueExpandData.originData);
        return true;
    }

    private const int REWARD_MAX = 4;
    private const int REWARD_SIZE = 70;

    private void LoadSpriteForLeagueIcon(Dpuzzle.Net.BattleEventLeague league)
    {
        // Both icons stay hidden until the load callback supplies sprites; a null league also
        // clears the old sprites.
        gradeIconImage.SetEnableCheck(false);
        leagueIconImage.SetEnableCheck(false);
        if (league == null)
        {
            this.gradeIconImage.sprite = null;
            this.leagueIconImage.sprite = null;
            return;
        }

        string gradeIconPath = league.IconBackgroundAsset;
        // The latest requested paths are recorded so that callbacks from earlier requests can be
        // told apart and ignored.
        this.requestGradeIconPath = gradeIconPath;
        string leagueIconPath = league.IconAsset;
        this.requestLeagueIconPath = leagueIconPath;
        BattleEventUtil.LoadGradeAndLeagueIcon(gradeIconPath, leagueIconPath,
            (Sprite gradeIconSprite, Sprite leagueIconSprite) =>
            {
                if (this.requestGradeIconPath != gradeIconPath)
                {
                    return;
                }

                if (this.requestLeagueIconPath != leagueIconPath)
                {
                    return;
                }

                // Unity's overloaded equality makes this true once the component has been
                // destroyed while the load was pending.
                if (this == null)
                {
                    return;
                }

                this.gradeIconImage.sprite = gradeIconSprite;
                this.leagueIconImage.sprite = leagueIconSprite;
                gradeIconImage.SetEnableCheck(true);
                leagueIconImage.SetEnableCheck(true);
            });
    }

    /// <summary>
    /// Paths of the most recent icon request, compared against in the load callback.
    /// </summary>
    string requestGradeIconPath;
    string requestLeagueIconPath;

    // ItemIcon
    private ItemIcon CreateItemIcon()
    {
        var icon = ItemIcon.Create(rewardRoot);
        // The LayoutElement gives each reward icon a minimum size of REWARD_SIZE (70) by 70 under
        // rewardRoot.
        var layoutElement = icon.gameObject.AddComponent<LayoutElement>();
        {
            layoutElement.minHeight = REWARD_SIZE;
            layoutElement.minWidth = REWARD_SIZE;
        }
        return icon;
    }
}
