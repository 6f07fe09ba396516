using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using Brarovik;
using Brarovik.AssetBundles;
using Stubs;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using ErrorType = Brarovik.AssetBundleLoaderBase.ErrorInfo.Type;

namespace Tests.Brarovik
{
    /// <summary>Bundles from the local cache, the loaders' URLs and the game's loader.</summary>
    public class AssetBundleTests
    {
        // The game server stand-in on this machine, which also hosts the asset bundles.
        internal static readonly GameServer Server = new GameServer();

        /// <summary>
        /// Runs once, before the first test of this class, so bundles cached by one test are still
        /// there for the tests after it in the same run.
        /// </summary>
        static AssetBundleTests()
        {
            // Each run downloads afresh: no bundle stays cached from an earlier run.
            if (Directory.Exists(Application.temporaryCachePath))
            {
                Directory.Delete(Application.temporaryCachePath, true);
            }
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from a reset host on
        /// Android. The Android platform is what gives the streaming impl's Android manifest name
        /// and its jar:file URL checked below.
        /// </summary>
        public AssetBundleTests()
        {
            Host.Reset();
            Application.platform = RuntimePlatform.Android;
        }

        /// <summary>Writes a bundle of the stand-in's format: header bytes, then a zip of "Type/name" entries.</summary>
        internal static void MakeBundle(string path, int header, params (string entry, string text)[] assets)
        {
            var bundle = new MemoryStream();
            using (var zip = new ZipArchive(bundle, ZipArchiveMode.Create))
            {
                foreach (var (entry, text) in assets)
                {
                    // ZipArchive in Create mode allows only one entry stream open at a time, so
                    // each writer is closed before the next CreateEntry.
                    using (var writer = new StreamWriter(zip.CreateEntry(entry).Open()))
                    {
                        writer.Write(text);
                    }
                }
            }
            // A cache path's folder may not exist yet on a fresh run.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The stream is read only after the ZipArchive is disposed, because disposing is what
            // writes the zip's central directory. The header is that many zero bytes: a header of
            // 32 puts 32 zeros before the zip.
            File.WriteAllBytes(path, new byte[header].Concat(bundle.ToArray()).ToArray());
        }

        /// <summary>The server holds a sprite of each name; the game's loader is set going as the start does.</summary>
        internal static AssetBundleLoader Serve(params string[] sprites)
        {
            // Each name becomes a bundle on the server holding one sprite, so a loaded sprite's
            // name matches its bundle's name.
            foreach (var name in sprites)
            {
                Server.Assets[name] = "Sprite";
            }
            var loader = AssetBundleLoader.I;
            loader.assetBaseUrl = Server.AssetUrl;
            loader.LoadManifest(Server.ManifestHash);
            // If the manifest never arrives, Until gives up silently and the test fails at a later
            // assert instead.
            Until(() => loader.GetManifest() != null);
            return loader;
        }

        /// <summary>
        /// Sleeping 2 ms between steps lets the HttpClient and file tasks on other threads finish,
        /// so the wait can last 10 seconds or more. Reaching 5000 steps is not a failure: the loop
        /// just ends.
        /// </summary>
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
            // onError = errors.Add collects every reported error, so the tests can assert that
            // exactly one was reported.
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

            // The file read needs a host step before the request counts as finished: Update gives
            // false before the step and true after it.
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
            // The reported error is also kept on the request info, and it is the same object.
            Assert.Same(errors[0], info.errorInfo);

            // A directory in the cache file's place can be neither opened nor deleted.
            Directory.CreateDirectory(AssetBundleLoader.I.CreateCachePath("undeletable"));
            (request, info, errors) = StartCacheLoad("undeletable");
            Host.Step();
            Assert.True(request.Update());
            Assert.Equal(ErrorType.FAILED_DELETE_CACHEFILE, Assert.Single(errors).type);

            MakeBundle(AssetBundleLoader.I.CreateCachePath("aborted"), 32, ("Sprite/icon", ""));
            (request, info, errors) = StartCacheLoad("aborted");
            // The abort runs as a coroutine on the loader, and Host.Run(3) gives it time to
            // finish.
            AssetBundleLoader.I.StartCoroutine(request.AbortLoading());
            Host.Run(3);
            Assert.Equal(ErrorType.ABORT_LOADING_REQUSET, Assert.Single(errors).type);
            Assert.Null(info.assetbundle);
            // An abort reports its error only through onError, unlike the invalid file, whose
            // error is also stored on info.errorInfo.
            Assert.Null(info.errorInfo);
        }

        [Fact]
        public void GameLoadsSpriteFromItsBundle()
        {
            var loader = Serve("some_bundle");
            Sprite sprite = null;
            AssetBundleLoaderBase.ErrorInfo error = null;

            // Both loads are started before waiting. The second bundle is not on the server, so it
            // ends in FAILED_DOWNLOAD, while the first delivers its sprite.
            loader.Load("some_bundle", (Sprite s) => sprite = s, e => error = e, AssetBundleLoaderBase.PRIORITY.LOW);
            loader.Load<Sprite>("no_such_bundle", s => { }, e => error = e);
            Until(() => sprite != null && error != null);

            Assert.Equal("some_bundle", sprite.name);
            Assert.Equal(ErrorType.FAILED_DOWNLOAD, error.type);
        }

        [Fact]
        public void CacheIsReusedWhileTheHashMatches()
        {
            Sprite sprite = null;
            Serve("reused").Load<Sprite>("reused", s => sprite = s);
            Until(() => sprite != null);
            Host.Reset();
            var loader = Serve();
            // The bundle is gone from the server, but the manifest still lists it under the same hash.
            Server.Assets.Remove("reused");
            sprite = null;
            // The server no longer has this bundle, so the sprite can only come from the file the
            // first load cached.
            loader.Load<Sprite>("reused", s => sprite = s);
            Until(() => sprite != null);
            Assert.Equal("reused", sprite.name);
        }

        [Fact]
        public void UrlsAndManifestNamesFollowTheImpl()
        {
            var loader = AssetBundleLoader.I;
            var network = new NetworkAssetBundleLoaderImpl();
            Assert.False(network.IsInitialized(loader));
            loader.assetBaseUrl = "http://cdn/";
            // With a null hash the query value is left empty: the result ends in "?v=".
            Assert.Equal("http://cdn/a.unity3d?v=", network.CreateUrl(loader, "a.unity3d", null));
            Assert.Equal("http://cdn/a.unity3d?v=h1", network.CreateUrl(loader, "a.unity3d", "h1"));
            Assert.Equal("h2.unity3d", network.GetManifestName(loader, "h2"));

            loader = Serve("a");
            var hash = loader.GetAssetBundleHash("a.unity3d").ToString();
            Assert.NotEqual(new string('0', 32), hash);
            // IsInitialized turns true only once Serve has set the base URL and loaded the
            // manifest, and it turns false again when the base URL is cleared.
            Assert.True(network.IsInitialized(loader));
            Assert.Equal(Server.AssetUrl + "a.unity3d?v=" + hash, network.CreateUrl(loader, "a.unity3d", ""));
            loader.assetBaseUrl = "";
            Assert.False(network.IsInitialized(loader));

            var streaming = new StreamingAssetBundleLoaderImpl();
            Assert.Equal("Android.unity3d", streaming.GetManifestName(loader, "h3"));
            // The streaming impl does not use the hash here. The manifest is named after the
            // platform, "Android.unity3d", and the URL points into the app's data under
            // assets/Android/.
            Assert.Equal("jar:file://" + Application.dataPath + "!/assets/Android/a.unity3d", streaming.CreateUrl(loader, "a.unity3d", "h3"));
        }

        /// <summary>
        /// Records every asset that the base impl passes to OnLoadAsset, so the test can see what
        /// the hook was given.
        /// </summary>
        class HookedImpl : NetworkAssetBundleLoaderImpl
        {
            public readonly List<UnityEngine.Object> Hooked = new List<UnityEngine.Object>();

            protected override void OnLoadAsset(UnityEngine.Object asset) => Hooked.Add(asset);
        }

        [Fact]
        public void ImplTakesAssetsThroughItsHook()
        {
            var path = Path.Combine(Application.temporaryCachePath, "assets.unity3d");
            MakeBundle(path, 0, ("Sprite/icon", ""));
            // The bundle is written with a header of 0 bytes and is loaded from offset 0.
            var request = AssetBundle.LoadFromFileAsync(path, 0, 0);
            Host.Step();
            var impl = new HookedImpl();

            // With no bundle, LoadAsset gives null and never calls the hook.
            Assert.Null(impl.LoadAsset(null, "assets", "icon", typeof(Sprite)));
            Assert.Empty(impl.Hooked);
            var icon = impl.LoadAsset(request.assetBundle, "assets", "icon", typeof(UnityEngine.Object));
            Assert.IsType<Sprite>(icon);
            // A type the entry doesn't match also gives null, but the hook is still called, with
            // null. That is why Hooked holds icon and then null.
            Assert.Null(impl.LoadAsset(request.assetBundle, "assets", "icon", typeof(AssetBundleManifest)));
            Assert.Equal(new UnityEngine.Object[] { icon, null }, impl.Hooked);

            var kept = new GameObject("kept");
            UnityEngine.Object.DontDestroyOnLoad(kept);
            var dropped = new GameObject("dropped");
            // A Single load destroys, at the next host step, every root object not passed to
            // DontDestroyOnLoad. A destroyed object then compares equal to null, as Unity objects
            // do.
            impl.LoadScene(request.assetBundle, "assets", "Town", LoadSceneMode.Single);
            Host.Step();
            Assert.True(kept != null && dropped == null);
        }
    }
}
