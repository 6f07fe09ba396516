// Stand-in for UnityEngine.AssetBundleManifest and Hash128 (Unity engine stand-in, see
// README.md): the manifest read from its bundle's "bundle hash" lines.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AssetBundleManifest : Object
    {
        readonly Dictionary<string, Hash128> hashes = new Dictionary<string, Hash128>();

        internal AssetBundleManifest(string text)
        {
            foreach (var line in text.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                var parts = line.Split(' ');
                hashes[parts[0]] = Hash128.Parse(parts[1]);
            }
        }

        public Hash128 GetAssetBundleHash(string assetBundleName)
        {
            Hash128 hash;
            hashes.TryGetValue(assetBundleName, out hash);
            return hash;
        }
    }

    public struct Hash128
    {
        readonly string hex;

        Hash128(string hex)
        {
            this.hex = hex;
        }

        public static Hash128 Parse(string hashString)
        {
            return new Hash128(hashString.ToLowerInvariant());
        }

        /// <summary>32 hex digits; an unknown bundle's hash is all zeros, as in Unity.</summary>
        public override string ToString()
        {
            return hex ?? new string('0', 32);
        }
    }
}
