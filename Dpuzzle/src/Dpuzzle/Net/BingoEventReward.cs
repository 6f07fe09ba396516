namespace Dpuzzle.Net
{
    /// <summary>
    /// A bingo reward, given at RequireCount lines or completed cells (by Type).
    /// </summary>
    public class BingoEventReward
    {
        public BingoEventRewardType Type
        {
            get;
            set;
        }

        public bool IsAchieved
        {
            get;
            set;
        }

        public int RequireCount
        {
            get;
            set;
        }

        public Item[] Items
        {
            get;
            set;
        }
    }
}
