// Stand-in for UnityEngine.AssetBundle and AssetBundleCreateRequest (Unity engine stand-in, see
// README.md). A bundle file of the stand-in is a zip after the given byte offset; each entry
// "<Type>/<name>" is one asset of that UnityEngine type (an "AssetBundleManifest" entry holds
// "bundle hash" lines; any other asset is a blank placeholder). A file that is not one gives a
// null bundle. The load finishes at the next frame, as Unity's asynchronous load does.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        readonly List<Object> assets = new List<Object>();

        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc, ulong offset)
        {
            var request = new AssetBundleCreateRequest();
            Host.Post(() => request.Finish(Open(path, offset)));
            return request;
        }

        static AssetBundle Open(string path, ulong offset)
        {
            try
            {
                var bytes = File.ReadAllBytes(path);
                var bundle = new AssetBundle { name = Path.GetFileName(path) };
                using (var zip = new ZipArchive(new MemoryStream(bytes, (int)offset, bytes.Length - (int)offset)))
                {
                    foreach (var entry in zip.Entries)
                    {
                        var parts = entry.FullName.Split('/');
                        var type = typeof(Object).Assembly.GetType("UnityEngine." + parts[0], true);
                        Object asset;
                        if (type == typeof(AssetBundleManifest))
                        {
                            using (var reader = new StreamReader(entry.Open()))
                            {
                                asset = new AssetBundleManifest(reader.ReadToEnd());
                            }
                        }
                        else
                        {
                            asset = (Object)Activator.CreateInstance(type, true);
                        }
                        asset.name = parts[1];
                        bundle.assets.Add(asset);
                    }
                }
                return bundle;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public Object LoadAsset(string name)
        {
            return LoadAsset(name, typeof(Object));
        }

        public Object LoadAsset(string name, Type type)
        {
            return assets.FirstOrDefault(a => a != null && string.Equals(a.name, name, StringComparison.OrdinalIgnoreCase) && type.IsInstanceOfType(a));
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                assets.ForEach(DestroyImmediate);
            }
            DestroyImmediate(this);
        }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        public AssetBundle assetBundle { get; private set; }

        internal void Finish(AssetBundle bundle)
        {
            assetBundle = bundle;
            isDone = true;
        }
    }
}
