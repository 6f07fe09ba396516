using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using Brarovik.Net;
using Dpuzzle.Net;
using Stubs;
using UnityEngine;
using Xunit;

namespace Tests.Dpuzzle
{
    /// <summary>Api calls through NetworkManager, answered by the game server stand-in.</summary>
    public class NetworkTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own server; Dispose shuts it down again.
        /// </summary>
        readonly GameServer server = new GameServer();
        readonly List<string> calls = new List<string>();
        readonly List<string> errors = new List<string>();

        public NetworkTests()
        {
            // Reset comes before serverUrl is set, so every test starts from a fresh host pointed
            // at its own server.
            Host.Reset();
            NetworkManager.I.serverUrl = server.Url;
            // Only Error entries are kept. A failed call is detected by what it logs.
            Application.logMessageReceived += OnLog;
        }

        public void Dispose()
        {
            // logMessageReceived is static, so without unsubscribing later tests would keep adding
            // to this list.
            Application.logMessageReceived -= OnLog;
            server.Dispose();
        }

        void OnLog(string message, string stackTrace, LogType type)
        {
            if (type == LogType.Error)
            {
                errors.Add(message);
            }
        }

        // Sends as the game does and runs frames until onComplete.
        void Send<TReq, TRes, TErr>(Api<TReq, TRes, TErr> api) where TReq : Model where TRes : Model, new()
        {
            api.onBeforeSend = () => calls.Add("before");
            api.onComplete = () => calls.Add("complete");
            NetworkManager.I.Request(api);
            // Stops at "complete", or after 5000 frames of about 2 ms each (roughly 10 s) if the
            // callback never fires.
            for (int i = 0; i < 5000 && !calls.Contains("complete"); i++)
            {
                Host.Step();
                // Host.Step runs one frame. The sleep gives the server time to answer between
                // frames.
                Thread.Sleep(2);
            }
        }

        // Two items at the given price for chara 7 (level 2) at building 3.
        CharaQuestFinishOrderApi Order(int price)
        {
            // Level 2 before the order. The reply asserted below comes back at level 4.
            server.UserCharas[7] = new JsonObject { ["Id"] = 7, ["CharaId"] = 30, ["Level"] = 2 };
            server.BuildingPrices[3] = price;
            var order = new CharaQuestFinishOrderApi();
            order.Param.UserCharaId = 7;
            order.Param.BuildingId = 3;
            // Costs 2 × price. At 120 that is 240, so 1000 - 240 = 760 coins.
            order.Param.BuyCount = 2;
            return order;
        }

        [Fact]
        public void ApisReachTheServerAndTheirCallbacks()
        {
            server.Friends.Add(new JsonObject { ["Name"] = "Mika" });
            server.Friends.Add(new JsonObject { ["Name"] = "Ren" });
            var friendList = new FriendListApi();
            // The server sends no campaigns, so FriendCampaigns arrives as an empty array, not
            // null.
            friendList.onSuccess = res => calls.Add("friends " + res.Friends.Length + ", campaigns " + res.FriendCampaigns.Length);
            Send(friendList);
            Assert.Equal(new[] { "before", "friends 2, campaigns 0", "complete" }, calls);

            calls.Clear();
            var order = Order(120);
            CharaQuestFinishOrderResponse reply = null;
            order.onSuccess = res => reply = res;
            Send(order);
            Assert.Equal(760, reply.User.Coin);
            // Two items give 2 exp and 2 parade points and take the chara from level 2 to 4.
            Assert.Equal(new[] { 30, 4, 2, 2 }, new[] { reply.UserChara.CharaId, reply.UserChara.Level, reply.AddExp, reply.UserParadePoint });
            Assert.Equal(760, server.Coin);
            Assert.Empty(errors);
        }

        [Fact]
        public void AFailedCallLogsUnlessIgnoredAndStillCompletes()
        {
            // 2 × 600 = 1200 exceeds the 1000 coins. The server rejects it with a 400 and spends
            // nothing.
            var order = Order(600);
            order.onSuccess = res => calls.Add("success");
            Send(order);
            // onSuccess is skipped, but onBeforeSend and onComplete still run.
            Assert.Equal(new[] { "before", "complete" }, calls);
            Assert.Contains("400", Assert.Single(errors));
            Assert.Contains("not enough coin", errors[0]);
            Assert.Equal(1000, server.Coin);

            // The heartbeat ignores errors: the server has no such path, and nothing is logged.
            calls.Clear();
            Send(new GameHeartbeatApi());
            Assert.Equal(new[] { "before", "complete" }, calls);
            // Still only the first error: the heartbeat's failure is not logged.
            Assert.Single(errors);

            // No server listening at the address.
            calls.Clear();
            // With the server gone, the request fails at the connection itself.
            server.Dispose();
            Send(new FriendListApi { onSuccess = res => calls.Add("success") });
            Assert.Equal(new[] { "before", "complete" }, calls);
            // That failure is logged and still reaches onComplete.
            Assert.Equal(2, errors.Count);
        }
    }

    /// <summary>The daily ranking summary.</summary>
    public class DailyRankingEventTopTests
    {
        static DailyRankingEventTop Top(int dailyEventId, params int[] borders)
        {
            // Borders are passed in any order, so the tests also check that the scan does not
            // depend on sorting.
            var rewards = Array.ConvertAll(borders, b => new DailyRankingReward { RequireBorder = b });
            return new DailyRankingEventTop
            {
                DailyEventId = dailyEventId,
                Records = new[]
                {
                    new DailyRankingRecord { DailyEventId = 11, Day = 1, RankingPoint = 100, AdditionalRankingPoint = 20 },
                    new DailyRankingRecord { DailyEventId = 12, Day = 2, RankingPoint = 50 },
                },
                RankingPointRewards = rewards,
                EndAt = new DateTime(2024, 5, 1, 12, 0, 0),
                StringParams = new[] { "a b" },
            };
        }

        [Fact]
        public void SummaryAnswersAndPacks()
        {
            var top = Top(12, 500, 300, 100);
            // 100 + 20 + 50 = 170: every record counts, whatever its event id.
            Assert.Equal(170, top.GetWinPoint());
            // Today's record is the one whose DailyEventId matches the top's, here event 12 on day
            // 2.
            Assert.Same(top.Records[1], top.FindTodaysRecord());
            Assert.Equal(2, top.GetToday());
            // The lowest border above 170 is 300, so 300 - 170 = 130 more points.
            Assert.Equal(130, top.GetNextRewardRequirePoint());

            var copy = new DailyRankingEventTop();
            copy.Unpack(top.Pack());
            // Pack and Unpack round-trip every field, including the computed win point.
            Assert.Equal(top.ToJson(), copy.ToJson());
            Assert.Equal(170, copy.GetWinPoint());
            Assert.Contains("\n", top.ToJson(true));
            // Pack is the JSON text as UTF-8 bytes.
            Assert.Equal("{", Encoding.UTF8.GetString(top.Pack(), 0, 1));
            Assert.Contains("DailyEventId=12&", top.BuildQuery());
            // Array fields go into the query as JSON and are then percent-encoded, with the space
            // as %20.
            Assert.Contains("StringParams=%5B%22a%20b%22%5D", top.BuildQuery());
        }

        [Fact]
        public void NextRewardBorderScanAndNoCurrentDay()
        {
            // Every border is already reached, so 0.
            Assert.Equal(0, Top(12, 100).GetNextRewardRequirePoint());
            // With no borders the answer is also 0.
            Assert.Equal(0, Top(12).GetNextRewardRequirePoint());
            // A border equal to the points counts as reached, so the next is 500: 500 - 170 = 330.
            Assert.Equal(330, Top(12, 500, 170).GetNextRewardRequirePoint());

            // No record carries id 0 (or 13 below), so there is no today and the day is -1.
            var none = Top(0);
            Assert.Null(none.FindTodaysRecord());
            Assert.Equal(-1, none.GetToday());
            Assert.Null(Top(13).FindTodaysRecord());
            Assert.Equal(-1, Top(13).GetToday());
        }
    }
}
