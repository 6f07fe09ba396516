// Stand-in for the game server (see README.md): an HTTP server on a free loopback port that keeps
// one player's state and answers the api paths the game's jobs call from that state and each
// request's input. Unknown paths answer 404, refused requests 400, both with {"Message": ...}.
// Its own rules: a bought item costs the building's price in coins and gives the chara one level
// (one exp) and one parade point.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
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

        public int Coin = 1000;
        public int ParadePoint;
        public int TutorialStep;
        public readonly JsonArray Friends = new JsonArray();
        public readonly JsonArray FriendCampaigns = new JsonArray();
        /// <summary>The player's charas by user chara id: {"Id", "CharaId", "Level"}.</summary>
        public readonly Dictionary<int, JsonObject> UserCharas = new Dictionary<int, JsonObject>();
        public readonly Dictionary<int, int> BuildingPrices = new Dictionary<int, int>();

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
                int status = 200;
                JsonNode reply;
                lock (this)
                {
                    try
                    {
                        reply = Answer(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath, body);
                    }
                    catch (Exception e)
                    {
                        status = e is KeyNotFoundException ? 404 : 400;
                        reply = new JsonObject { ["Message"] = e.Message };
                    }
                }
                byte[] bytes = Encoding.UTF8.GetBytes(reply.ToJsonString());
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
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
                        ["User"] = new JsonObject { ["Coin"] = Coin },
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

        public void Dispose()
        {
            listener.Close();
        }
    }
}
