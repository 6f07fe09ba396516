namespace Dpuzzle.Net
{
    /// <summary>
    /// An item the server hands out (a reward): its type and amount.
    /// </summary>
    public class Item
    {
        public ItemType Type
        {
            get;
            set;
        }

        public int Amount
        {
            get;
            set;
        }
    }
}
