using System;
using UnityEngine;

/// <summary>
/// A window of the game: its state, its window object and its sounds.
/// </summary>
public class UI_Base : MonoBehaviour
{
    public enum UIState
    {
        Closed,
        Opened,
        Closing,
    }

    protected const uint CloseSE = 18u;

    [SerializeField]
    protected GameObject window;

    private UIState state;

    public bool IsState(UIState state)
    {
        return this.state == state;
    }

    public void SetState(UIState state)
    {
        this.state = state;
    }

    /// <summary>
    /// Hides the window object while the UI goes on closing.
    /// </summary>
    public void HideWindow(Action onComplete = null)
    {
        window.SetActiveCheck(false);
        onComplete.InvokeIfNotNull();
    }

    /// <summary>
    /// Ends the closing: the UI is closed and put away; playSE plays the close sound first.
    /// </summary>
    public void Close(Action onComplete, bool playSE)
    {
        if (playSE)
        {
            PlayCloseSE(CloseSE);
        }
        state = UIState.Closed;
        gameObject.SetActive(false);
        onComplete.InvokeIfNotNull();
    }

    protected void PlayOpenSE(uint id)
    {
        SoundManager.I.PlaySE(id);
    }

    protected void PlayCloseSE(uint id)
    {
        SoundManager.I.PlaySE(id);
    }
}
