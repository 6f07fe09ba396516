namespace Dpuzzle.Net
{
    /// <summary>
    /// A chara's master data.
    /// </summary>
    public class Chara
    {
        public int Id
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// The name as shown on a window, where a "\n" tag breaks the line.
        /// </summary>
        public string DisplayName
        {
            get;
            set;
        }

        public CharaRarity Rarity
        {
            get;
            set;
        }
    }
}
