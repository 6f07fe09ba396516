/*
 * Requires implementers to expose a read-only asset bundle name string.
 */
namespace Dpuzzle
{
    public interface AssetLoadInstructionInterface
    {
        string AssetBundleName { get; }
    }
}
