/*
 * Builds paths to the manifest and to bundles inside the application's streaming assets, ignoring
 * any hash passed in. Both paths start from the loader's platform prefix. CreateUrl puts the base
 * from GetStreamingAssetBaseUrl in front of it, and subclasses can override that base.
 */
namespace Brarovik
{
    public class StreamingAssetBundleLoaderImpl : BundleFileAssetBundleLoaderImpl
    {
        public StreamingAssetBundleLoaderImpl()
        {
        }

        /// <summary>
        /// マニフェストファイル名の取得
        /// </summary>
        /// <param name="loader">NetworkAssetBundleLoaderのインスタンス</param>
        /// <param name="hash">ハッシュ値（未使用）</param>
        /// <returns>フルパス</returns>
        public override string GetManifestName(AssetBundleLoaderBase loader, string hash)
        {
            var prefix = loader.GetPlatformPrefix();
            // Drops the prefix's last character and appends the bundle extension, so a prefix
            // "Android/" with extension ".unity3d" gives "Android.unity3d"; an empty prefix makes
            // Substring throw.
            return prefix.Substring(0, prefix.Length - 1) + loader.GetBundleExt();
        }

        /// <summary>
        /// アセットバンドルファイルの完全パスを生成
        /// </summary>
        /// <param name="loader">NetworkAssetBundleLoaderのインスタンス</param>
        /// <param name="path">アセットバンドルファイル名</param>
        /// <param name="hash">ハッシュ値（未使用）</param>
        /// <returns>フルパス</returns>
        public override string CreateUrl(AssetBundleLoaderBase loader, string path, string hash)
        {
            // The prefix is appended straight onto the base, so the base must end in "/" (the
            // default does) before Path.Combine adds the bundle path.
            return System.IO.Path.Combine(GetStreamingAssetBaseUrl(loader) + loader.GetPlatformPrefix(), path);
        }

        protected virtual string GetStreamingAssetBaseUrl(AssetBundleLoaderBase loader)
        {
            // The default is a jar:file URL pointing at the assets folder inside the archive at
            // Application.dataPath.
            return "jar:file://" + UnityEngine.Application.dataPath + "!/assets/";
        }
    }
}
