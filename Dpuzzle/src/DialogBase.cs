using System;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// A dialog that fades in when opened and out when closed, then hides; subclasses play their
/// sounds through PlayOpenSE/PlayCloseSE and OnClose.
/// </summary>
public class DialogBase : MonoBehaviour
{
    private const float FadeDuration = 0.2f;

    [SerializeField]
    private CanvasGroup canvasGroup;

    private bool isOpened;

    /// <summary>
    /// Shows the dialog under parent (where it is when null), fading it in when animated.
    /// onOpenStart runs at once, onOpened once it is shown.
    /// </summary>
    public void OpenDialog(bool animated, Transform parent, Action onOpenStart, Action onOpened)
    {
        isOpened = true;
        if (parent != null) {
            transform.SetParent(parent, false);
        }
        gameObject.SetActive(true);
        canvasGroup.interactable = true;
        onOpenStart.InvokeIfNotNull();
        DOTween.Kill(this);
        canvasGroup.alpha = animated ? 0f : 1f;
        canvasGroup.DOFade(1f, animated ? FadeDuration : 0f).SetId(this).OnComplete(() => onOpened.InvokeIfNotNull());
    }

    /// <summary>
    /// Fades the dialog out and hides it. OnClose and onCloseStart run at once, onClosed once it is
    /// hidden.
    /// </summary>
    public void CloseDialog(Action onCloseStart, Action onClosed)
    {
        isOpened = false;
        canvasGroup.interactable = false;
        OnClose();
        onCloseStart.InvokeIfNotNull();
        DOTween.Kill(this);
        canvasGroup.DOFade(0f, FadeDuration).SetId(this).OnComplete(() => {
            gameObject.SetActive(false);
            onClosed.InvokeIfNotNull();
        });
    }

    /// <summary>
    /// True from OpenDialog until CloseDialog, while it fades too.
    /// </summary>
    public bool IsOpened()
    {
        return isOpened;
    }

    protected void PlayOpenSE(uint id)
    {
        SoundManager.I.PlaySE(id);
    }

    protected void PlayCloseSE(uint id)
    {
        SoundManager.I.PlaySE(id);
    }

    /// <summary>
    /// Called as the dialog starts to close.
    /// </summary>
    protected virtual void OnClose()
    {
    }
}
