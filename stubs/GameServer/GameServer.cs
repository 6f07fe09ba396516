// Stand-in for the game server (see README.md): an HTTP server on a free loopback port that keeps
// one player's state and answers the api paths the game's jobs call from that state and each
// request's input. Unknown paths answer 404, refused requests 400, both with {"Message": ...}.
// It is also the host the asset bundles are downloaded from: under AssetUrl, each asset it holds
// is a bundle in the engine stand-in's format holding one blank placeholder, and the manifest
// bundle lists each bundle with a hash of its bytes.
// Its own rules: a bought item costs the building's price in coins and gives the chara one level
// (one exp) and one parade point. A purchase answers the whole user: coins, the chara the user
// chose (CharaId) and, as MyChara, the user chara of that chara as it stands after the purchase.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.IO.Compression;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace Stubs
{
    public sealed class GameServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();

        /// <summary>The address the game's network manager is set to.</summary>
        public string Url { get; }

        /// <summary>The game's bundle extension (its loader's GetBundleExt).</summary>
        const string BundleExt = ".unity3d";
        const string AssetPath = "/assets/";

        /// <summary>The base URL the game's asset bundle loader is set to.</summary>
        public string AssetUrl => Url + AssetPath;

        public int Coin = 1000;
        /// <summary>The chara the user chose as their own.</summary>
        public int CharaId;
        public int ParadePoint;
        public int TutorialStep;
        public readonly JsonArray Friends = new JsonArray();
        public readonly JsonArray FriendCampaigns = new JsonArray();
        /// <summary>The player's charas by user chara id: {"Id", "CharaId", "Level"}.</summary>
        public readonly Dictionary<int, JsonObject> UserCharas = new Dictionary<int, JsonObject>();
        public readonly Dictionary<int, int> BuildingPrices = new Dictionary<int, int>();
        /// <summary>The assets it holds, one a bundle of the same name: name and engine type ("Sprite").</summary>
        public readonly Dictionary<string, string> Assets = new Dictionary<string, string>();

        /// <summary>The hash the game loads the manifest by (its name is the hash and the extension).</summary>
        public string ManifestHash
        {
            get
            {
                lock (this)
                {
                    return Hash(Manifest());
                }
            }
        }

        public GameServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://localhost:" + port;
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            Task.Run(Serve);
        }

        async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception) when (!listener.IsListening)
                {
                    return;
                }
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                string call = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath;
                string assetCall = "GET " + AssetPath;
                bool asset = call.StartsWith(assetCall);
                int status = 200;
                byte[] bytes;
                lock (this)
                {
                    try
                    {
                        bytes = asset ? Bundle(call.Substring(assetCall.Length)) : Encoding.UTF8.GetBytes(Answer(call, body).ToJsonString());
                    }
                    catch (Exception e)
                    {
                        status = e is KeyNotFoundException ? 404 : 400;
                        bytes = Encoding.UTF8.GetBytes(new JsonObject { ["Message"] = e.Message }.ToJsonString());
                    }
                }
                context.Response.StatusCode = status;
                context.Response.ContentType = asset && status == 200 ? "application/octet-stream" : "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        JsonNode Answer(string call, string body)
        {
            switch (call)
            {
                case "GET /api/friend/list":
                    return new JsonObject { ["Friends"] = Friends.DeepClone(), ["FriendCampaigns"] = FriendCampaigns.DeepClone() };
                case "POST /api/chara-quest/finish-order":
                    var order = JsonNode.Parse(body);
                    int buyCount = (int)order["BuyCount"];
                    if (!UserCharas.TryGetValue((int)order["UserCharaId"], out var chara) || !BuildingPrices.TryGetValue((int)order["BuildingId"], out int price))
                    {
                        throw new ArgumentException("no such chara or building");
                    }
                    if (buyCount <= 0 || price * buyCount > Coin)
                    {
                        throw new ArgumentException("not enough coin");
                    }
                    Coin -= price * buyCount;
                    ParadePoint += buyCount;
                    chara["Level"] = (int)chara["Level"] + buyCount;
                    return new JsonObject
                    {
                        ["User"] = new JsonObject { ["Coin"] = Coin, ["CharaId"] = CharaId, ["MyChara"] = UserCharas.Values.FirstOrDefault(c => (int)c["CharaId"] == CharaId)?.DeepClone() },
                        ["UserParadePoint"] = ParadePoint,
                        ["TutorialStep"] = TutorialStep,
                        ["AddExp"] = buyCount,
                        ["AddParadePoint"] = buyCount,
                        ["UserChara"] = chara.DeepClone(),
                    };
                default:
                    throw new KeyNotFoundException("no such api: " + call);
            }
        }

        /// <summary>The bundle file "name.ext": the one of the asset of that name, or the manifest's.</summary>
        byte[] Bundle(string file)
        {
            string name = file.EndsWith(BundleExt) ? file.Substring(0, file.Length - BundleExt.Length) : null;
            if (name != null && Assets.ContainsKey(name))
            {
                return Placeholder(name);
            }
            var manifest = Manifest();
            if (name != Hash(manifest))
            {
                throw new KeyNotFoundException("no such bundle: " + file);
            }
            return manifest;
        }

        byte[] Placeholder(string name)
        {
            return Bundle(Assets[name] + "/" + name, "");
        }

        byte[] Manifest()
        {
            return Bundle("AssetBundleManifest/AssetBundleManifest", string.Join("\n", Assets.Keys.Select(name => name + BundleExt + " " + Hash(Placeholder(name)))));
        }

        /// <summary>A bundle of one asset: a zip whose entry is "Type/name".</summary>
        static byte[] Bundle(string entry, string text)
        {
            var bundle = new MemoryStream();
            using (var zip = new ZipArchive(bundle, ZipArchiveMode.Create))
            {
                var asset = zip.CreateEntry(entry);
                // A fixed time, so that the same asset always makes the same bytes and hash.
                asset.LastWriteTime = new DateTimeOffset(2000, 1, 1, 0, 0, 0, TimeSpan.Zero);
                using (var writer = new StreamWriter(asset.Open()))
                {
                    writer.Write(text);
                }
            }
            return bundle.ToArray();
        }

        static string Hash(byte[] bytes)
        {
            return Convert.ToHexStringLower(MD5.HashData(bytes));
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
