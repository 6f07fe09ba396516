using System;
using Brarovik;
using UnityEngine;

/// <summary>
/// Battle event helpers.
/// </summary>
public static class BattleEventUtil
{
    /// <summary>
    /// Loads a league's grade (background) and league icons, each from the bundle of its name, and
    /// hands both to onLoaded once both are in; an icon that fails to load is handed as null.
    /// </summary>
    public static void LoadGradeAndLeagueIcon(string gradeIconPath, string leagueIconPath, Action<Sprite, Sprite> onLoaded)
    {
        Action<Sprite> loadLeagueIcon = gradeIcon => AssetBundleLoader.I.Load<Sprite>(leagueIconPath,
            leagueIcon => onLoaded(gradeIcon, leagueIcon), error => onLoaded(gradeIcon, null));
        AssetBundleLoader.I.Load<Sprite>(gradeIconPath, loadLeagueIcon, error => loadLeagueIcon(null));
    }
}
