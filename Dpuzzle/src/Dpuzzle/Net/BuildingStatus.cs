namespace Dpuzzle.Net
{
    /// <summary>
    /// A building's shop at one level: its name and the coins one item costs.
    /// </summary>
    public class BuildingStatus
    {
        public string Name
        {
            get;
            set;
        }

        public int PurchasePrice
        {
            get;
            set;
        }
    }
}
