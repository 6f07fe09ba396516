/*
 * Abstract subclass of AssetBundleLoaderImpl that adds no members; the network and streaming
 * loaders derive from it.
 */
namespace Brarovik
{
    public abstract class BundleFileAssetBundleLoaderImpl : AssetBundleLoaderImpl
    {
        protected BundleFileAssetBundleLoaderImpl()
        {
        }
    }
}
