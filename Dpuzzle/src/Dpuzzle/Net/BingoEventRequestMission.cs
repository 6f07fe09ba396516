namespace Dpuzzle.Net
{
    /// <summary>
    /// A bingo mission asked of a friend, or asked by one.
    /// </summary>
    public class BingoEventRequestMission
    {
        public Friend Friend
        {
            get;
            set;
        }

        public BingoEventMission Mission
        {
            get;
            set;
        }
    }
}
