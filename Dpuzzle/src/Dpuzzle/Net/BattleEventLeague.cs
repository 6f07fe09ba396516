namespace Dpuzzle.Net
{
    /// <summary>
    /// A league of the battle event, with its icons (asset names) and reward state.
    /// </summary>
    public class BattleEventLeague
    {
        public string Name
        {
            get;
            set;
        }

        public bool IsOpened
        {
            get;
            set;
        }

        /// <summary>
        /// Added to the name while the league is not opened.
        /// </summary>
        public string UnopenedText
        {
            get;
            set;
        }

        public bool IsReceivedReward
        {
            get;
            set;
        }

        public string IconBackgroundAsset
        {
            get;
            set;
        }

        public string IconAsset
        {
            get;
            set;
        }
    }
}
