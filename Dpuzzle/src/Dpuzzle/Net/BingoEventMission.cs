namespace Dpuzzle.Net
{
    /// <summary>
    /// A mission of the bingo card.
    /// </summary>
    public class BingoEventMission
    {
        public string Name
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }

        public BingoEventMissionStatus MissionStatus
        {
            get;
            set;
        }

        /// <summary>
        /// The number the card shows on the mission's cell.
        /// </summary>
        public int ViewNumber
        {
            get;
            set;
        }
    }
}
