using System;
using Brarovik;
using UnityEngine;

/// <summary>
/// The UI shared by the game's screens.
/// </summary>
public class CommonUIManager : Singleton<CommonUIManager>
{
    /// <summary>
    /// The names a ButtonMarker gives its button, for the guides that point at it.
    /// </summary>
    public enum MarkerName
    {
        MapMissionDialogDailyMissionContents,
        MapMissionDialogDailyMissionContentsComplete,
    }

    private Action updateMyTsumIcon;

    /// <summary>
    /// Registers an own-chara icon's update; every one registered runs on UpdateMyTsumIcon.
    /// </summary>
    public void SetUpdateMyTsumIconEvent(Action onUpdate)
    {
        updateMyTsumIcon += onUpdate;
    }

    /// <summary>
    /// Updates the own-chara icons, once the user's chara or its level has changed.
    /// </summary>
    public void UpdateMyTsumIcon()
    {
        updateMyTsumIcon.InvokeIfNotNull();
    }

    [SerializeField]
    private Dialog dialog;

    [SerializeField]
    private SimpleLoading simpleLoading;

    public SimpleLoading SimpleLoading
    {
        get { return simpleLoading; }
    }

    /// <summary>
    /// Opens the common dialog (under this UI when parent is null); onResult gets the button
    /// clicked.
    /// </summary>
    public void OpenDialog(Dialog.ButtonType type, string title, string message, Action<Dialog.Result> onResult, string yesText, string noText, Transform parent, Action onOpened, Action onClosed)
    {
        dialog.Open(type, title, message, onResult, yesText, noText, parent ?? transform, onOpened, onClosed);
    }
}
