using DG.Tweening;
using UnityEngine;

/// <summary>
/// A screen-wide cover that stops the player's taps while something runs.
/// </summary>
public class OutGameShield : MonoBehaviour
{
    private const float DarkAlpha = 0.5f;

    private const float FadeTime = 0.2f;

    [SerializeField]
    private CanvasGroup cover;

    /// <summary>
    /// Covers the screen, darkened or see-through; fade darkens it over a moment.
    /// </summary>
    public void Fill(bool dark, bool fade)
    {
        float alpha = dark ? DarkAlpha : 0f;
        cover.gameObject.SetActiveCheck(true);
        DOTween.Kill(this);
        if (fade)
        {
            cover.alpha = 0f;
            cover.DOFade(alpha, FadeTime).SetId(this);
        }
        else
        {
            cover.alpha = alpha;
        }
    }

    public void Empty()
    {
        DOTween.Kill(this);
        cover.gameObject.SetActiveCheck(false);
    }
}
