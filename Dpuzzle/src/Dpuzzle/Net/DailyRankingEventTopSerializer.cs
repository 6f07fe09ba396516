/*
 * Static helpers that hand every DailyRankingEventTop conversion to ModelSerializer: to JSON text,
 * optionally pretty, to and from packed bytes, and to a query string.
 */
namespace Dpuzzle.Net
{
    using Brarovik.Net;

    /// <summary>
    /// デイリーランキングイベント top の変換
    /// </summary>
    public static class DailyRankingEventTopSerializer
    {
        public static string ToJson(DailyRankingEventTop model, bool isPretty)
        {
            return ModelSerializer.ToJson(model, isPretty);
        }

        /// <summary>
        /// Unpacks into a fresh DailyRankingEventTop, then passes that to the given model's Update
        /// instead of returning it, so the caller keeps its own instance.
        /// </summary>
        public static void Unpack(DailyRankingEventTop model, byte[] bytes)
        {
            model.Update((DailyRankingEventTop)ModelSerializer.Unpack(bytes, typeof(DailyRankingEventTop)));
        }

        public static byte[] Pack(DailyRankingEventTop model)
        {
            return ModelSerializer.Pack(model);
        }

        public static string BuildQuery(DailyRankingEventTop model)
        {
            return ModelSerializer.BuildQuery(model);
        }
    }
}
