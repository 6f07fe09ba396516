/*
 * Defines the overridable steps an AssetBundle loader uses to build bundle URLs, name the
 * manifest, check readiness, and load assets and scenes. Subclasses must supply CreateUrl, and
 * every other member has a default. LoadAsset passes each asset loaded from a non-null bundle
 * through the OnLoadAsset hook, so a subclass can post-process it.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

namespace Brarovik
{
	/// <summary>
	/// AssetBundleLoaderのプラットフォーム固有の処理を抽象化する基底クラスです。
	/// </summary>
    /// <remarks>
    /// UnityのバージョンやAssetBundleの仕様、またはこの利用者の裁量によって、
    /// AssetBundleの生成やロード時の振る舞いを定義できます。
    /// そうした要件に応じるためにこのクラスを定義しており、実行プラットフォームごとに任意の実装が追加できます。
    /// </remarks>
	public abstract class AssetBundleLoaderImpl
	{
		/// <summary>
		/// AssetBundleのURLを作成します。
		/// </summary>
		public abstract string CreateUrl(AssetBundleLoaderBase loader, string path, string hash);

		/// <summary>
		/// マニフェストとアセットのベースURLが揃い、初期化が完了しているかどうかを返します。
		/// </summary>
		public virtual bool IsInitialized(AssetBundleLoaderBase loader)
		{
			// Both conditions must hold, so a loaded manifest with an empty base URL still counts
			// as not initialized.
			return loader.GetManifest() != null && !string.IsNullOrEmpty(loader.GetAssetBaseUrl());
		}

		/// <summary>
		/// 空のアセット情報リスト取得を試みます。
		/// </summary>
		/// <returns>空のアセット情報リストにパッケージ名が存在するかどうか。</returns>
		public virtual bool RequestEmptyHolder(string name, AssetBundleLoaderBase.OnLoadedDelegate onloaded)
		{
			// By default no entry is reported and the callback is never invoked here.
			return false;
		}

		/// <summary>
		/// マニフェストをダウンロード＆展開する必要があるかどうかを返します。
		/// </summary>
		public virtual bool RequireManifest()
		{
			return true;
		}

		/// <summary>
		/// マニフェストファイルの実名を取得します。
		/// </summary>
		/// <returns>マニフェストファイルの実名。</returns>
		public virtual string GetManifestName(AssetBundleLoaderBase loader, string hash)
		{
			// Example: hash "abc" with extension ".unity3d" gives "abc.unity3d", so the hash alone
			// serves as the file name.
			return hash + loader.GetBundleExt();
		}

		/// <summary>
		/// 安全なasset読み込みメソッドです。
		/// LoadAssetメソッドのラッパーで、アセットの取得後にOnLoadAssetを呼び出します。
		/// </summary>
		public virtual Object LoadAsset(AssetBundle assetBundle, string assetBundleName, string name, Type type)
		{
			Debug.Assert(assetBundle != null);
			// Debug.Assert only logs, so this check is what actually returns null for a missing
			// bundle.
			if (assetBundle == null)
			{
				return null;
			}

			// A request for Object uses the untyped overload, so an asset of any type with that
			// name matches.
			var asset = type == typeof(Object) ? assetBundle.LoadAsset(name) : assetBundle.LoadAsset(name, type);
			// The hook runs even when the lookup found nothing, so overrides must handle a null
			// asset.
			OnLoadAsset(asset);
			return asset;
		}

		/// <summary>
		/// Assetの取得後に実行されるメソッドです。
		/// </summary>
		/// <remarks>
		/// 派生クラスで暗号化ファイルの復号等を実施する場合はそのコードを記述してください。
		/// </remarks>
		/// <param name="asset">
		/// 制御対象のUnityEngine.Object。
		/// </param>
		protected virtual void OnLoadAsset(Object asset)
		{
		}

		/// <summary>
		/// 安全なscene読み込みメソッドです。
		/// 引数をそのままUnityEngine.SceneManagement.SceneManagerに渡すラッパーです。
		/// </summary>
		public virtual void LoadScene(AssetBundle assetBundle, string assetBundleName, string name, LoadSceneMode mode)
		{
			// The scene is resolved by name alone, and the bundle arguments are only of use to
			// overrides.
			SceneManager.LoadScene(name, mode);
		}
	}
}
