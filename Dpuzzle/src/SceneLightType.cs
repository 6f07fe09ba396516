/// <summary>
/// Lighting categories numbered from UI = 0 to BattleEvent = 13, with Max at 14, one past them.
/// </summary>
public enum SceneLightType
{
    UI = 0,
    InGame,
    Street,
    StageSelectShotTsum,
    TsumGet,
    FriendQuestRequest,
    TsumGetBubble,
    Mission,
    Parade,
    MyTsum,
    TreasureCutScene,
    ScoreAttack,
    GachaUI,
    BattleEvent,
    Max,
}
