using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Brarovik
{
    /// <summary>
    /// The game's bundle loader: bundles come from the network base URL, each holding the asset
    /// of its own name.
    /// </summary>
    public class AssetBundleLoader : AssetBundleLoaderBase
    {
        /// <summary>
        /// Where the bundles and manifests lie; a setting the host gives. Nothing loads while it
        /// is empty.
        /// </summary>
        public string assetBaseUrl;

        public static new AssetBundleLoader I
        {
            get
            {
                if (AssetBundleLoaderBase.I == null)
                {
                    new GameObject(typeof(AssetBundleLoader).Name).AddComponent<AssetBundleLoader>();
                }
                return (AssetBundleLoader)AssetBundleLoaderBase.I;
            }
        }

        protected override void Awake()
        {
            base.Awake();
            impl = new NetworkAssetBundleLoaderImpl();
            // Kept across scene loads with its base URL, manifest and loaded bundles.
            DontDestroyOnLoad(gameObject);
        }

        public override string GetAssetBaseUrl()
        {
            return assetBaseUrl;
        }

        public override string GetBundleExt()
        {
            return ".unity3d";
        }

        public override string GetPlatformPrefix()
        {
            return Application.platform == RuntimePlatform.IPhonePlayer ? "iOS/" : "Android/";
        }

        /// <summary>
        /// Loads the asset named like its bundle and hands it to onLoaded; errors go to onError.
        /// </summary>
        public void Load<T>(string name, Action<T> onLoaded, Action<ErrorInfo> onError = null, PRIORITY priority = PRIORITY.NORMAL) where T : Object
        {
            var bundleName = name + GetBundleExt();
            Request(bundleName, assetbundle => onLoaded((T)impl.LoadAsset(assetbundle, bundleName, name, typeof(T))), onError, priority);
        }
    }
}
