namespace Dpuzzle.Net
{
    /// <summary>
    /// An item category a building sells (a CharaQuestParam value).
    /// </summary>
    public class BuildingCategory
    {
        public int Id
        {
            get;
            set;
        }
    }
}
