namespace Dpuzzle.Net
{
    public class Mission
    {
        public int Id
        {
            get;
            set;
        }

        public MissionState State
        {
            get;
            set;
        }

        /// <summary>
        /// A banner row shows only its background (BackgroundAssetName).
        /// </summary>
        public bool IsMissionBanner
        {
            get;
            set;
        }

        public string BackgroundAssetName
        {
            get;
            set;
        }

        /// <summary>
        /// A format string with RequiredCount as {0}.
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        public int RequiredCount
        {
            get;
            set;
        }

        public int CurrentCount
        {
            get;
            set;
        }

        public Item RewardItem
        {
            get;
            set;
        }

        public bool IsDailyCompleteMission
        {
            get;
            set;
        }

        /// <summary>
        /// When the mission ends, in the server's time; empty for a mission without an end.
        /// </summary>
        public string ExpireTimestamp
        {
            get;
            set;
        }

        public bool IsExpire()
        {
            return !string.IsNullOrEmpty(ExpireTimestamp) && GlobalDataManager.I.Time.Now >= ServerTime.Parse(ExpireTimestamp);
        }
    }
}
