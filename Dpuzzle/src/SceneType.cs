/// <summary>
/// Scene kinds numbered from None = 0, so a default value means no scene.
/// </summary>
public enum SceneType
{
    None = 0,
    PrepareOpening,
    Opening,
    InGame,
    OutGame,
    Street,
    Map,
    InGamePuzzle,
    InGameResult,
    Parade,
    Event,
    EventTop,
    CollectionRoom,
    DecoViewer,
}
