using UnityEngine;

/// <summary>
/// Transform and RectTransform setters for one part of a position, size, angle or scale.
/// </summary>
public static class TransformExtensions
{
    public static void SetAnchoredPositionY(this RectTransform rectTransform, float y)
    {
        rectTransform.anchoredPosition = new Vector2(rectTransform.anchoredPosition.x, y);
    }

    public static void SetSizeDeltaX(this RectTransform rectTransform, float x)
    {
        rectTransform.sizeDelta = new Vector2(x, rectTransform.sizeDelta.y);
    }

    public static void SetLocalPositionY(this Transform transform, float y)
    {
        var position = transform.localPosition;
        transform.localPosition = new Vector3(position.x, y, position.z);
    }

    public static void SetLocalEulerAngleZ(this Transform transform, float z)
    {
        var angles = transform.localEulerAngles;
        transform.localEulerAngles = new Vector3(angles.x, angles.y, z);
    }

    public static void SetPosition(this Transform transform, Vector3 position)
    {
        transform.position = position;
    }

    /// <summary>
    /// Sets the same scale on all three axes.
    /// </summary>
    public static void SetLocalScale(this Transform transform, float scale)
    {
        transform.localScale = new Vector3(scale, scale, scale);
    }
}
