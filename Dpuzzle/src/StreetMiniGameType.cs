/// <summary>
/// Mini-game kinds where None is 2, not 0, so a default value reads as Quiz.
/// </summary>
public enum StreetMiniGameType
{
    Quiz = 0,
    ManyTap,
    None,
}
