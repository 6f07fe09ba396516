/*
 * Holds only the border a daily ranking reward requires.
 */
namespace Dpuzzle.Net
{
    public class DailyRankingReward
    {
        public int RequireBorder
        {
            get;
            set;
        }
    }
}
