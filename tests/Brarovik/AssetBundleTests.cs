using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Brarovik;
using Brarovik.AssetBundles;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using ErrorType = Brarovik.AssetBundleLoaderBase.ErrorInfo.Type;

namespace Tests.Brarovik
{
    /// <summary>J16-J17: bundles from the local cache, the loaders' URLs and the game's loader.</summary>
    public class AssetBundleTests
    {
        // The bundles' server on this machine, serving Served and logging each request's URL.
        internal static readonly string Served = Directory.CreateTempSubdirectory("bundles").FullName;
        static readonly List<string> Requested = new List<string>();
        static readonly string BaseUrl = Serve();

        public AssetBundleTests()
        {
            Host.Reset();
            Application.platform = RuntimePlatform.Android;
        }

        static string Serve()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    var context = listener.GetContext();
                    lock (Requested)
                    {
                        Requested.Add(context.Request.Url.PathAndQuery);
                    }
                    var path = Path.Combine(Served, context.Request.Url.AbsolutePath.TrimStart('/'));
                    context.Response.StatusCode = File.Exists(path) ? 200 : 404;
                    if (File.Exists(path))
                    {
                        context.Response.OutputStream.Write(File.ReadAllBytes(path));
                    }
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return url;
        }

        /// <summary>Writes a bundle of the stand-in's format: header bytes, then a zip of "Type/name" entries.</summary>
        internal static void MakeBundle(string path, int header, params (string entry, string text)[] assets)
        {
            var bundle = new MemoryStream();
            using (var zip = new ZipArchive(bundle, ZipArchiveMode.Create))
            {
                foreach (var (entry, text) in assets)
                {
                    using (var writer = new StreamWriter(zip.CreateEntry(entry).Open()))
                    {
                        writer.Write(text);
                    }
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, new byte[header].Concat(bundle.ToArray()).ToArray());
        }

        internal static AssetBundleLoader LoaderWithManifest(params string[] lines)
        {
            var hash = Guid.NewGuid().ToString("N");
            MakeBundle(Path.Combine(Served, hash + ".unity3d"), 0, ("AssetBundleManifest/AssetBundleManifest", string.Join("\n", lines)));
            var loader = AssetBundleLoader.I;
            loader.assetBaseUrl = BaseUrl;
            loader.LoadManifest(hash);
            Until(() => loader.GetManifest() != null);
            return loader;
        }

        internal static void Until(Func<bool> done)
        {
            for (int i = 0; i < 5000 && !done(); i++)
            {
                Host.Step();
                Thread.Sleep(2);
            }
        }

        static (LoadFromLocalStorageRequest, RequestInfo, List<AssetBundleLoaderBase.ErrorInfo>) StartCacheLoad(string name)
        {
            var errors = new List<AssetBundleLoaderBase.ErrorInfo>();
            var info = new RequestInfo { assetbundleName = name, hashString = "h1", onError = errors.Add };
            var request = new LoadFromLocalStorageRequest();
            request.SetRequestInfo(info);
            request.StartLoading();
            return (request, info, errors);
        }

        [Fact]
        public void CachedBundleLoadsIntoInfo()
        {
            MakeBundle(AssetBundleLoader.I.CreateCachePath("cached"), 32, ("Sprite/icon", ""));
            var (request, info, errors) = StartCacheLoad("cached");

            Assert.False(request.Update());
            Host.Step();
            Assert.True(request.Update());
            Assert.NotNull(info.assetbundle.LoadAsset("icon", typeof(Sprite)));
            Assert.Empty(errors);
        }

        [Fact]
        public void BadCacheFileIsDeletedAndReported()
        {
            var corrupt = AssetBundleLoader.I.CreateCachePath("corrupt");
            File.WriteAllText(corrupt, "not a bundle");
            var (request, info, errors) = StartCacheLoad("corrupt");
            Host.Step();
            Assert.True(request.Update());
            Assert.Null(info.assetbundle);
            Assert.False(File.Exists(corrupt));
            Assert.Equal(ErrorType.CACHEFILE_BUNDLE_INVALID, Assert.Single(errors).type);
            Assert.Same(errors[0], info.errorInfo);

            // A directory in the cache file's place can be neither opened nor deleted.
            Directory.CreateDirectory(AssetBundleLoader.I.CreateCachePath("undeletable"));
            (request, info, errors) = StartCacheLoad("undeletable");
            Host.Step();
            Assert.True(request.Update());
            Assert.Equal(ErrorType.FAILED_DELETE_CACHEFILE, Assert.Single(errors).type);

            MakeBundle(AssetBundleLoader.I.CreateCachePath("aborted"), 32, ("Sprite/icon", ""));
            (request, info, errors) = StartCacheLoad("aborted");
            AssetBundleLoader.I.StartCoroutine(request.AbortLoading());
            Host.Run(3);
            Assert.Equal(ErrorType.ABORT_LOADING_REQUSET, Assert.Single(errors).type);
            Assert.Null(info.assetbundle);
            Assert.Null(info.errorInfo);
        }

        [Fact]
        public void GameLoadsSpriteFromItsBundle()
        {
            var hash = Guid.NewGuid().ToString("N");
            MakeBundle(Path.Combine(Served, "some_bundle.unity3d"), 0, ("Sprite/some_bundle", ""));
            var loader = LoaderWithManifest("some_bundle.unity3d " + hash);
            Sprite sprite = null;
            AssetBundleLoaderBase.ErrorInfo error = null;

            loader.Load("some_bundle", (Sprite s) => sprite = s, e => error = e, AssetBundleLoaderBase.PRIORITY.LOW);
            loader.Load<Sprite>("no_such_bundle", s => { }, e => error = e);
            Until(() => sprite != null && error != null);

            Assert.Equal("some_bundle", sprite.name);
            Assert.Equal(ErrorType.FAILED_DOWNLOAD, error.type);
            Assert.Contains("/some_bundle.unity3d?v=" + hash, Requested);
        }

        [Fact]
        public void CacheIsReusedWhileTheHashMatches()
        {
            var hash = Guid.NewGuid().ToString("N");
            MakeBundle(Path.Combine(Served, "reused.unity3d"), 0, ("Sprite/reused", ""));
            for (int run = 0; run < 2; run++)
            {
                Host.Reset();
                Sprite sprite = null;
                LoaderWithManifest("reused.unity3d " + hash).Load<Sprite>("reused", s => sprite = s);
                Until(() => sprite != null);
                Assert.Equal("reused", sprite.name);
            }
            Assert.Single(Requested, "/reused.unity3d?v=" + hash);
        }

        [Fact]
        public void UrlsAndManifestNamesFollowTheImpl()
        {
            var loader = AssetBundleLoader.I;
            var network = new NetworkAssetBundleLoaderImpl();
            Assert.False(network.IsInitialized(loader));
            loader.assetBaseUrl = "http://cdn/";
            Assert.Equal("http://cdn/a.unity3d?v=", network.CreateUrl(loader, "a.unity3d", null));
            Assert.Equal("http://cdn/a.unity3d?v=h1", network.CreateUrl(loader, "a.unity3d", "h1"));
            Assert.Equal("h2.unity3d", network.GetManifestName(loader, "h2"));

            var hash = Guid.NewGuid().ToString("N");
            loader = LoaderWithManifest("a.unity3d " + hash);
            Assert.True(network.IsInitialized(loader));
            Assert.Equal(BaseUrl + "a.unity3d?v=" + hash, network.CreateUrl(loader, "a.unity3d", ""));
            loader.assetBaseUrl = "";
            Assert.False(network.IsInitialized(loader));

            var streaming = new StreamingAssetBundleLoaderImpl();
            Assert.Equal("Android.unity3d", streaming.GetManifestName(loader, "h3"));
            Assert.Equal("jar:file://" + Application.dataPath + "!/assets/Android/a.unity3d", streaming.CreateUrl(loader, "a.unity3d", "h3"));
        }

        class HookedImpl : NetworkAssetBundleLoaderImpl
        {
            public readonly List<UnityEngine.Object> Hooked = new List<UnityEngine.Object>();

            protected override void OnLoadAsset(UnityEngine.Object asset) => Hooked.Add(asset);
        }

        [Fact]
        public void ImplTakesAssetsThroughItsHook()
        {
            var path = Path.Combine(Served, "assets.unity3d");
            MakeBundle(path, 0, ("Sprite/icon", ""));
            var request = AssetBundle.LoadFromFileAsync(path, 0, 0);
            Host.Step();
            var impl = new HookedImpl();

            Assert.Null(impl.LoadAsset(null, "assets", "icon", typeof(Sprite)));
            Assert.Empty(impl.Hooked);
            var icon = impl.LoadAsset(request.assetBundle, "assets", "icon", typeof(UnityEngine.Object));
            Assert.IsType<Sprite>(icon);
            Assert.Null(impl.LoadAsset(request.assetBundle, "assets", "icon", typeof(AssetBundleManifest)));
            Assert.Equal(new UnityEngine.Object[] { icon, null }, impl.Hooked);

            var kept = new GameObject("kept");
            UnityEngine.Object.DontDestroyOnLoad(kept);
            var dropped = new GameObject("dropped");
            impl.LoadScene(request.assetBundle, "assets", "Town", LoadSceneMode.Single);
            Host.Step();
            Assert.True(kept != null && dropped == null);
        }
    }
}
