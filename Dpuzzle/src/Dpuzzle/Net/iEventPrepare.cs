/*
 * Exposes settable in-game data, UI asset name and result BGM id for event setup.
 */
namespace Dpuzzle.Net
{
    public interface iEventPrepare
    {
        InGameData InGameData { get; set; }
        string InGameUIAsset { get; set; }
        int ResultBgmId { get; set; }
    }
}
