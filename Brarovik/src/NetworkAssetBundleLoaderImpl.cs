/*
 * Builds a bundle's download URL by joining the loader's base URL with the bundle path and
 * appending the hash as a query value.
 */
namespace Brarovik
{
    public class NetworkAssetBundleLoaderImpl : BundleFileAssetBundleLoaderImpl
    {
        public NetworkAssetBundleLoaderImpl()
        {
        }

        /// <summary>
        /// アセットバンドルファイルの完全パスを生成
        /// </summary>
        /// <param name="loader">NetworkAssetBundleLoaderのインスタンス</param>  
        /// <param name="path">アセットバンドルファイル名</param>
        /// <param name="hash">ハッシュ値（nullが渡った場合はAssetBundleManifest.GetAssetBundleHash()から特定）</param>
        /// <returns>フルパス</returns>
        public override string CreateUrl(AssetBundleLoaderBase loader, string path, string hash)
        {
            string url = System.IO.Path.Combine(loader.GetAssetBaseUrl(), path);

            // The manifest hash fills in only once the loader is initialized; otherwise a null or
            // empty hash leaves the URL ending in "?v=" with no value.
            if (string.IsNullOrEmpty(hash) && loader.initialized)
            {
                hash = loader.GetAssetBundleHash(path).ToString();
            }
            // For example, path "ui" with hash "abc" ends as ".../ui?v=abc".
            return url + "?v=" + hash;
        }
    }
}
