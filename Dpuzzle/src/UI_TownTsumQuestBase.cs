using System;
using System.Collections;
using Dpuzzle.Net;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The window on a street chara and its shopping quest: the shops it can buy at, the item
/// chosen, the coins it spends and the chara's exp.
/// </summary>
public class UI_TownTsumQuestBase : UI_TownBuildingInfoBase
{
    private const float CoinEffectTime = 0.5f;

    [SerializeField]
    protected UI_TownShopBuildingList buildingList;

    [SerializeField]
    protected RectTransform itemNoneTextRoot;

    [SerializeField]
    protected RectTransform selectCursorRect;

    [SerializeField]
    protected RectTransform tsumExpRoot;

    [SerializeField]
    protected UI_TownItemDetail itemDetail;

    [SerializeField]
    protected Canvas coinCanvas;

    [SerializeField]
    protected GameObject coinRoot;

    [SerializeField]
    private Text coinText;

    protected StreetTsum tsum;

    private int shownCoin;

    /// <summary>
    /// Opens the window on the chara: the street stops taking taps and the other charas hide.
    /// </summary>
    public void Open(StreetTsum tsum)
    {
        this.tsum = tsum;
        StreetManager.Input.Block();
        StreetManager.Tsum.SetTsumHide(tsum);
        tsum.SetTsumFocusLayer();
        tsumExpRoot.gameObject.SetActiveCheck(true);
        Open(tsum.transform);
    }

    protected override void SetUp()
    {
        base.SetUp();
        SetQuestInfo();
    }

    protected virtual void SetQuestInfo()
    {
    }

    /// <summary>
    /// Closes from any state: the window and the blur go, the camera moves back, and the street
    /// takes taps again before onComplete.
    /// </summary>
    protected void ForceClose(Action onComplete)
    {
        SetState(UIState.Closing);
        HideWindow();
        DestroyBuildingList();
        StreetManager.Tsum.SetTsumShow(tsum);
        HideBlur(tsum.SetTsumBlurLayer);
        FocusEnd(() =>
        {
            StreetManager.Input.BlockEnd();
            Close(onComplete, false);
        });
    }

    /// <summary>
    /// Lists the first count built buildings to shop at, selects the list's current one and
    /// shows the user's coins.
    /// </summary>
    protected void SetUpShopBuildingList(int count, Action onComplete)
    {
        shownCoin = GlobalDataManager.I.Data.GetUser().Coin;
        coinText.text = shownCoin.ToString();
        itemNoneTextRoot.gameObject.SetActiveCheck(count == 0);
        buildingList.Set(GlobalDataManager.I.Data.UserBuilding.GetBuildBuildings(), count, SelectBuilding);
        onComplete.InvokeIfNotNull();
    }

    private void SelectBuilding(UserBuilding building, Transform row)
    {
        selectCursorRect.gameObject.SetActiveCheck(true);
        selectCursorRect.SetPosition(row.position);
        itemDetail.gameObject.SetActiveCheck(true);
        itemDetail.Set(building, buyCount => ComfirmedExecute(() => OnExecuteQuest(building, buyCount)));
    }

    protected void DestroyBuildingList()
    {
        buildingList.Clear();
    }

    /// <summary>
    /// Counts the coins shown down by coin, then calls CoinEffectCompleted.
    /// </summary>
    protected void UseCoin(int coin)
    {
        StartCoroutine(CoinEffect(coin));
    }

    private IEnumerator CoinEffect(int coin)
    {
        int from = shownCoin;
        shownCoin -= coin;
        for (float elapsed = 0f; elapsed < CoinEffectTime; elapsed += Time.deltaTime)
        {
            coinText.text = (from - (int)(coin * elapsed / CoinEffectTime)).ToString();
            yield return null;
        }
        coinText.text = shownCoin.ToString();
        CoinEffectCompleted();
    }

    protected virtual void CoinEffectCompleted()
    {
    }

    /// <summary>
    /// Asks whatever the purchase needs asked, then calls onExecute.
    /// </summary>
    protected virtual void ComfirmedExecute(Action onExecute)
    {
        onExecute();
    }

    /// <summary>
    /// Buys buyCount items at the building for the chara's quest.
    /// </summary>
    protected virtual void OnExecuteQuest(UserBuilding userBuilding, int buyCount)
    {
    }
}
