using System;
using Dpuzzle.Net;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The item a shop sells: how many to buy (1 up to ItemLimit) and what they cost.
/// </summary>
public class UI_TownItemDetail : MonoBehaviour
{
    [SerializeField]
    private Text countText;

    [SerializeField]
    private Text priceText;

    private UserBuilding building;

    private Action<int> onBuy;

    private int count;

    public int ItemLimit { get; set; }

    /// <summary>
    /// Shows the building's item, one to buy; onBuy gets the number bought.
    /// </summary>
    public void Set(UserBuilding building, Action<int> onBuy)
    {
        this.building = building;
        this.onBuy = onBuy;
        SetCount(1);
    }

    public void OnClickPlus()
    {
        SetCount(Math.Min(count + 1, ItemLimit));
    }

    public void OnClickMinus()
    {
        SetCount(Math.Max(count - 1, 1));
    }

    public void OnClickBuy()
    {
        onBuy(count);
    }

    private void SetCount(int count)
    {
        this.count = count;
        countText.text = count.ToString();
        priceText.text = (count * building.Now.PurchasePrice).ToString();
    }
}
