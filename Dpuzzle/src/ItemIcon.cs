using Brarovik;
using Dpuzzle.Net;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows an item: its icon (from the bundle item_{type}) and its amount.
/// </summary>
[RequireComponent(typeof(RectTransform))]
public class ItemIcon : MonoBehaviour
{
    /// <summary>
    /// Where the amount is written.
    /// </summary>
    public enum TextPlacement
    {
        /// <summary>
        /// Over the lower part of the icon.
        /// </summary>
        OnIcon,
    }

    [SerializeField]
    private Image iconImage;

    [SerializeField]
    private Text amountText;

    /// <summary>
    /// The icon asset last asked for; a slower load of an earlier one is dropped.
    /// </summary>
    private string requestIconName;

    /// <summary>
    /// Makes an icon under the parent, with its icon image and amount text.
    /// </summary>
    public static ItemIcon Create(Transform parent)
    {
        var itemIcon = new GameObject("ItemIcon").AddComponent<ItemIcon>();
        itemIcon.transform.SetParent(parent, false);
        itemIcon.iconImage = new GameObject("Icon").AddComponent<Image>();
        itemIcon.iconImage.transform.SetParent(itemIcon.transform, false);
        itemIcon.amountText = new GameObject("Amount").AddComponent<Text>();
        itemIcon.amountText.transform.SetParent(itemIcon.transform, false);
        return itemIcon;
    }

    /// <summary>
    /// Shows the item at size x size; the amount only when showAmount.
    /// </summary>
    public void SetItem(Item item, float size, bool showAmount, TextPlacement textPlacement)
    {
        var sizeDelta = new Vector2(size, size);
        ((RectTransform)transform).sizeDelta = sizeDelta;
        iconImage.rectTransform.sizeDelta = sizeDelta;

        amountText.text = string.Format("x{0}", item.Amount);
        amountText.SetEnableCheck(showAmount);
        // OnIcon, the only placement: a quarter of the icon up from its bottom edge.
        amountText.rectTransform.anchoredPosition = new Vector2(0f, -size * 0.25f);

        // Hidden until the icon arrives.
        iconImage.SetEnableCheck(false);
        var iconName = "item_" + item.Type.ToString().ToLower();
        requestIconName = iconName;
        AssetBundleLoader.I.Load<Sprite>(iconName, sprite =>
        {
            if (iconImage == null || requestIconName != iconName)
                return;
            iconImage.sprite = sprite;
            iconImage.SetEnableCheck(true);
        });
    }
}
