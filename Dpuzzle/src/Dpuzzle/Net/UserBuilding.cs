namespace Dpuzzle.Net
{
    /// <summary>
    /// A building the user has: its shop data at its current level and its three item categories.
    /// </summary>
    public class UserBuilding
    {
        public int BuildingId
        {
            get;
            set;
        }

        public BuildingStatus Now
        {
            get;
            set;
        }

        public BuildingCategory Category1
        {
            get;
            set;
        }

        public BuildingCategory Category2
        {
            get;
            set;
        }

        public BuildingCategory Category3
        {
            get;
            set;
        }
    }
}
