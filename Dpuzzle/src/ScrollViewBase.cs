using System;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// A vertical list of rows drawn by a pool of items cloned from itemPrefab: the pool holds as many
/// as the viewport shows plus one, and as the content scrolls an item moves to the row it comes to
/// show and is set up for it.
/// </summary>
public class ScrollViewBase<T> : MonoBehaviour where T : Component
{
    /// <summary>
    /// A pooled item and the row it shows (-1 for none).
    /// </summary>
    public class PoolItem
    {
        public T Item;

        public int Index = -1;
    }

    [SerializeField]
    private RectTransform viewport;

    /// <summary>
    /// Holds the items; its anchored y is how far the list is scrolled down.
    /// </summary>
    [SerializeField]
    private RectTransform content;

    [SerializeField]
    private T itemPrefab;

    /// <summary>
    /// A slot stays empty until a row needs its item.
    /// </summary>
    protected PoolItem[] PoolItems = new PoolItem[0];

    private int itemCount;

    private Func<int, T, bool> onUpdateItem;

    private float ItemHeight => ((RectTransform)itemPrefab.transform).rect.height;

    /// <summary>
    /// Shows count rows; onUpdateItem(index, item) sets up an item each time it comes to show a row.
    /// </summary>
    public void Init(int count, Func<int, T, bool> onUpdateItem)
    {
        itemCount = count;
        this.onUpdateItem = onUpdateItem;
        content.sizeDelta = new Vector2(content.sizeDelta.x, count * ItemHeight);
        var poolSize = (int)Math.Ceiling(viewport.rect.height / ItemHeight) + 1;
        if (PoolItems.Length < poolSize) {
            Array.Resize(ref PoolItems, poolSize);
        }
        foreach (var poolItem in PoolItems) {
            if (poolItem != null) {
                poolItem.Index = -1;
            }
        }
        // A shorter list keeps the scroll within its reach.
        content.anchoredPosition = new Vector2(content.anchoredPosition.x, ClampScroll(content.anchoredPosition.y));
        UpdateItems();
    }

    /// <summary>
    /// Scrolls the row at index, moved down by offset, to the top as far as the list reaches; over
    /// duration seconds, or at once at 0.
    /// </summary>
    public void SetContentPositionByIndex(int index, float offset, float duration)
    {
        var position = new Vector2(content.anchoredPosition.x, ClampScroll(index * ItemHeight + offset));
        if (duration > 0f) {
            content.DOAnchorPos(position, duration);
        } else {
            content.anchoredPosition = position;
            UpdateItems();
        }
    }

    private float ClampScroll(float y)
    {
        return Mathf.Max(0f, Math.Min(y, itemCount * ItemHeight - viewport.rect.height));
    }

    private void Update()
    {
        if (onUpdateItem != null) {
            UpdateItems();
        }
    }

    private void UpdateItems()
    {
        // Row index is drawn by slot index % PoolItems.Length, so a scroll by one row moves one item.
        var first = Mathf.Max(0, (int)(content.anchoredPosition.y / ItemHeight));
        for (var index = first; index < first + PoolItems.Length; index++) {
            var slot = index % PoolItems.Length;
            var poolItem = PoolItems[slot];
            if (index >= itemCount) {
                if (poolItem != null) {
                    poolItem.Item.gameObject.SetActiveCheck(false);
                    poolItem.Index = -1;
                }
                continue;
            }
            if (poolItem == null) {
                poolItem = PoolItems[slot] = new PoolItem { Item = Instantiate(itemPrefab.gameObject, content, false).GetComponent<T>() };
            }
            if (poolItem.Index != index) {
                poolItem.Index = index;
                ((RectTransform)poolItem.Item.transform).SetAnchoredPositionY(-index * ItemHeight);
                poolItem.Item.gameObject.SetActiveCheck(true);
                onUpdateItem(index, poolItem.Item);
            }
        }
    }
}
