using UnityEngine;

/// <summary>
/// A sliced image filled from its left edge: FillAmount is the share of its full width (the
/// width it has on waking) it shows.
/// </summary>
[RequireComponent(typeof(RectTransform))]
public class SlicedImageFillHorizon : MonoBehaviour
{
    private float fullWidth;

    private float fillAmount = 1f;

    public float FillAmount
    {
        get { return fillAmount; }
        set
        {
            fillAmount = value;
            ((RectTransform)transform).SetSizeDeltaX(fullWidth * value);
        }
    }

    private void Awake()
    {
        fullWidth = ((RectTransform)transform).sizeDelta.x;
    }
}
