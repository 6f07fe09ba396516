/*
 * One daily ranking record: the daily event id, the day, and the ranking points, with an
 * additional amount kept in its own field.
 */
namespace Dpuzzle.Net
{
    public class DailyRankingRecord
    {
        public int DailyEventId
        {
            get;
            set;
        }

        public int Day
        {
            get;
            set;
        }

        public int RankingPoint
        {
            get;
            set;
        }

        public int AdditionalRankingPoint
        {
            get;
            set;
        }
    }
}
