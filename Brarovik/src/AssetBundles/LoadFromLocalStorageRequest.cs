/*
 * Loads an asset bundle asynchronously from its local cache file and hands the result back through
 * the shared request info. StartLoading opens the file read and stamps the request time. Update is
 * polled until the read finishes, then stores the bundle or, on failure, deletes the cache file
 * and raises an error. AbortLoading waits out any pending read, unloads what it produced and
 * reports an abort. StartLoading must run first, since Update reads the request it creates.
 */
using UnityEngine;
using System.Collections;

namespace Brarovik.AssetBundles
{
    class LoadFromLocalStorageRequest : LoadingMethod
    {
        /// <summary>
        /// Pending file read; Update clears it once it has taken the result, so AbortLoading then
        /// skips waiting.
        /// </summary>
        AssetBundleCreateRequest loadFromFileRequest;
        public LoadFromLocalStorageRequest() : base()
        {
        }

        public override void StartLoading()
        {
            // The CRC of 0 skips the CRC check, and the bundle starts in the cache file after its
            // header.
            this.loadFromFileRequest =
                AssetBundle.LoadFromFileAsync(AssetBundleLoaderBase.I.CreateCachePath(base.info.assetbundleName), 0U, AssetBundleLoaderBase.CacheHeaderSize);
            base.info.timeAtRequest = Time.time;
        }

        public override bool Update()
        {
            // False keeps the caller polling; true means finished, whether or not a bundle was
            // loaded.
            if (!this.loadFromFileRequest.isDone)
            {
                return false;
            }

            var assetbundle = this.loadFromFileRequest.assetBundle;
            this.loadFromFileRequest = null;
            base.info.assetbundle = assetbundle;

            // A null bundle is the only failure signal here; callers see it as a null
            // info.assetbundle plus info.errorInfo.
            if (assetbundle == null)
            {
                // このパスを通った＝LoadFromFileAsyncに失敗した
                // 適当に消す
                try
                {
                    AssetBundleLoaderBase.I.DeleteCache(base.info.assetbundleName);
                    var errorInfo = new AssetBundleLoaderBase.ErrorInfo();
                    errorInfo.type = AssetBundleLoaderBase.ErrorInfo.Type.CACHEFILE_BUNDLE_INVALID;
                    errorInfo.message = string.Format("Faild AssetBundle.LoadFromFileAsync, AssetBundleName - {0}, Hash - {1}", base.info.assetbundleName, base.info.hashString);
                    base.info.errorInfo = errorInfo;
                    if (base.info.onError != null)
                    {
                        base.info.onError(errorInfo);
                    }
                }
                catch (System.Exception ex)
                {
                    // Reached only if DeleteCache throws, so the failed-delete error is stored and
                    // raised instead of the invalid-bundle one.
                    var errorInfo = new AssetBundleLoaderBase.ErrorInfo();
                    errorInfo.type = AssetBundleLoaderBase.ErrorInfo.Type.FAILED_DELETE_CACHEFILE;
                    errorInfo.message = ex.Message;
                    base.info.errorInfo = errorInfo;
                    if (base.info.onError != null)
                    {
                        base.info.onError(errorInfo);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Do not use yield return return null, return WaitForSeconds(float)
        /// </summary>
        public override System.Collections.IEnumerator AbortLoading()
        {
            if (loadFromFileRequest != null)
            {
                // Yielding the AsyncOperation suspends the coroutine until the read completes.
                yield return this.loadFromFileRequest;
                var assetbundle = this.loadFromFileRequest.assetBundle;
                if (assetbundle != null)
                {
                    // Unload(true) also destroys any objects already loaded from this bundle.
                    assetbundle.Unload(true);
                    this.loadFromFileRequest = null;
                }
            }
            // The abort error goes to the handler even when no read was pending, and unlike the
            // failure path it is not stored in info.errorInfo.
            if (base.info.onError != null)
            {
                var errorInfo = new AssetBundleLoaderBase.ErrorInfo();
                errorInfo.type = AssetBundleLoaderBase.ErrorInfo.Type.ABORT_LOADING_REQUSET;
                errorInfo.message = "Avort Loading Request";
                base.info.onError(errorInfo);
            }
        }
    }

}
