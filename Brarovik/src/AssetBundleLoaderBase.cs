/*
 * Requests are kept by bundle file name: Request adds a new name to requests and waiting, and
 * Update starts up to MaxLoading Process coroutines, highest priority first. Process takes the
 * hash from the manifest, LoadBundle downloads into the cache file when needed and opens it, and
 * the bundle goes into loaded before its callbacks run. The manifest has to be loaded through
 * LoadManifest before Process runs, since GetAssetBundleHash reads it. All state here is touched
 * only from Unity's main thread, in Update and in coroutines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Brarovik.AssetBundles;
using UnityEngine;

namespace Brarovik
{
    /// <summary>
    /// Loads bundles by name: the hash comes from the manifest, a bundle missing from the cache (or
    /// cached under another hash) is downloaded from the impl's URL into its cache file, and the
    /// cache file is opened by LoadFromLocalStorageRequest. Requests wait until the loader is
    /// initialized, then start by priority, MaxLoading at a time.
    /// </summary>
    public abstract class AssetBundleLoaderBase : MonoBehaviour
    {
        public delegate void OnLoadedDelegate(AssetBundle assetbundle);

        public class ErrorInfo
        {
            public enum Type
            {
                CACHEFILE_BUNDLE_INVALID,
                FAILED_DELETE_CACHEFILE,
                ABORT_LOADING_REQUSET,
                FAILED_DOWNLOAD,
            }

            public Type type;
            public string message;
        }

        public enum PRIORITY
        {
            HIGH,
            NORMAL,
            LOW,
        }

        // A cache file starts with the bundle's hash in this many bytes; the bundle follows.
        internal const int CacheHeaderSize = 32;
        /// <summary>
        /// Update counts running Process coroutines in loading and starts no more than this.
        /// </summary>
        const int MaxLoading = 4;

        /// <summary>
        /// Awake sets this to the first instance only; later instances leave it as it is.
        /// </summary>
        public static AssetBundleLoaderBase I { get; private set; }

        protected AssetBundleLoaderImpl impl;
        AssetBundleManifest manifest;
        /// <summary>
        /// Kept for the loader's life; an entry whose bundle Unity has since destroyed compares
        /// equal to null, so Request loads it again.
        /// </summary>
        readonly Dictionary<string, AssetBundle> loaded = new Dictionary<string, AssetBundle>();
        /// <summary>
        /// One entry per name that is waiting or loading, so repeated requests share one load.
        /// </summary>
        readonly Dictionary<string, RequestInfo> requests = new Dictionary<string, RequestInfo>();
        readonly List<RequestInfo> waiting = new List<RequestInfo>();
        /// <summary>
        /// Incremented in Update as a Process starts and decremented as it ends, failed or not.
        /// </summary>
        int loading;

        public bool initialized
        {
            get { return impl.IsInitialized(this); }
        }

        public abstract string GetAssetBaseUrl();

        public abstract string GetBundleExt();

        public abstract string GetPlatformPrefix();

        protected virtual void Awake()
        {
            if (I == null)
            {
                I = this;
            }
        }

        public AssetBundleManifest GetManifest()
        {
            return manifest;
        }

        public Hash128 GetAssetBundleHash(string name)
        {
            return manifest.GetAssetBundleHash(name);
        }

        public string CreateCachePath(string name)
        {
            // With prefix "Android/" and name "a.unity3d" this gives
            // temporaryCachePath/Android/a.unity3d.
            return Path.Combine(Application.temporaryCachePath, GetPlatformPrefix() + name);
        }

        public void DeleteCache(string name)
        {
            File.Delete(CreateCachePath(name));
        }

        /// <summary>
        /// Downloads and opens the manifest named by the impl for this hash.
        /// </summary>
        public void LoadManifest(string hash)
        {
            // When the impl needs no manifest, nothing loads and manifest stays null.
            if (!impl.RequireManifest())
            {
                return;
            }
            var info = new RequestInfo();
            info.assetbundleName = impl.GetManifestName(this, hash);
            info.hashString = hash;
            info.onError = errorInfo => Debug.LogError(errorInfo.message);
            StartCoroutine(LoadManifest(info));
        }

        IEnumerator LoadManifest(RequestInfo info)
        {
            yield return LoadBundle(info, impl.CreateUrl(this, info.assetbundleName, info.hashString));
            if (info.assetbundle != null)
            {
                // Unload(false) frees the bundle but keeps the manifest asset just taken from it.
                manifest = (AssetBundleManifest)info.assetbundle.LoadAsset("AssetBundleManifest", typeof(AssetBundleManifest));
                info.assetbundle.Unload(false);
            }
        }

        /// <summary>
        /// Hands the bundle (file name with extension) to onLoaded once loaded; a bundle already
        /// loaded is handed on at once.
        /// </summary>
        protected void Request(string name, OnLoadedDelegate onLoaded, Action<ErrorInfo> onError, PRIORITY priority)
        {
            AssetBundle assetbundle;
            // The null check also catches a bundle Unity has destroyed since it was stored.
            if (loaded.TryGetValue(name, out assetbundle) && assetbundle != null)
            {
                onLoaded(assetbundle);
                return;
            }
            // The impl may answer the request itself, in which case it never joins the queue.
            if (impl.RequestEmptyHolder(name, onLoaded))
            {
                return;
            }
            RequestInfo info;
            // A later request for the same name only adds its callbacks; the first request's
            // priority stays.
            if (!requests.TryGetValue(name, out info))
            {
                info = new RequestInfo();
                info.assetbundleName = name;
                info.priority = priority;
                requests.Add(name, info);
                waiting.Add(info);
            }
            info.onLoaded += onLoaded;
            info.onError += onError;
        }

        protected virtual void Update()
        {
            // OrderBy is stable, so HIGH (0) goes first and equal priorities start in the order
            // they were requested.
            while (loading < MaxLoading && waiting.Count > 0 && initialized)
            {
                var info = waiting.OrderBy(r => r.priority).First();
                waiting.Remove(info);
                loading++;
                StartCoroutine(Process(info));
            }
        }

        IEnumerator Process(RequestInfo info)
        {
            info.hashString = GetAssetBundleHash(info.assetbundleName).ToString();
            yield return LoadBundle(info, impl.CreateUrl(this, info.assetbundleName, info.hashString));
            // The slot and the requests entry are freed even on failure, so the next Request for
            // this name starts a fresh load.
            loading--;
            requests.Remove(info.assetbundleName);
            if (info.assetbundle != null)
            {
                // Stored before the callbacks run, so a Request made inside one gets the bundle at
                // once.
                loaded[info.assetbundleName] = info.assetbundle;
                info.onLoaded(info.assetbundle);
            }
        }

        IEnumerator LoadBundle(RequestInfo info, string url)
        {
            var path = CreateCachePath(info.assetbundleName);
            // A 32-character Hash128 string fills the header exactly; a null hash gives 32 spaces.
            var header = Encoding.ASCII.GetBytes((info.hashString ?? "").PadRight(CacheHeaderSize));
            // Without a hash the cached copy can't be checked, so the bundle is always downloaded.
            if (string.IsNullOrEmpty(info.hashString) || !IsCached(path, header))
            {
                using (var www = new WWW(url))
                {
                    yield return www;
                    if (!string.IsNullOrEmpty(www.error))
                    {
                        var errorInfo = new ErrorInfo();
                        errorInfo.type = ErrorInfo.Type.FAILED_DOWNLOAD;
                        errorInfo.message = string.Format("{0} - {1}", url, www.error);
                        info.errorInfo = errorInfo;
                        if (info.onError != null)
                        {
                            info.onError(errorInfo);
                        }
                        // On a failed download no cache file is written and info.assetbundle stays
                        // null.
                        yield break;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    // Overwrites any cache file that was there under another hash.
                    File.WriteAllBytes(path, header.Concat(www.bytes).ToArray());
                }
            }
            // Opens the cache file written or checked above; its Update returns true once done,
            // and callers then read info.assetbundle.
            var method = new LoadFromLocalStorageRequest();
            method.SetRequestInfo(info);
            method.StartLoading();
            while (!method.Update())
            {
                yield return null;
            }
        }

        static bool IsCached(string path, byte[] header)
        {
            if (!File.Exists(path))
            {
                return false;
            }
            var cached = new byte[CacheHeaderSize];
            using (var file = File.OpenRead(path))
            {
                // A file shorter than the header fails the length check and counts as not cached.
                return file.Read(cached, 0, CacheHeaderSize) == CacheHeaderSize && cached.SequenceEqual(header.Take(CacheHeaderSize));
            }
        }
    }
}
