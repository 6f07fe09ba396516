using System;
using Brarovik;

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
}
