using System;
using UnityEngine;

namespace Brarovik.AssetBundles
{
    /// <summary>
    /// One bundle request: what a LoadingMethod reads and fills in, and who waits for it.
    /// </summary>
    class RequestInfo
    {
        public string assetbundleName;
        public string hashString;
        public float timeAtRequest;
        public AssetBundle assetbundle;
        public AssetBundleLoaderBase.ErrorInfo errorInfo;
        public Action<AssetBundleLoaderBase.ErrorInfo> onError;
        public AssetBundleLoaderBase.OnLoadedDelegate onLoaded;
        public AssetBundleLoaderBase.PRIORITY priority;
    }
}
