namespace Dpuzzle.Net
{
    public class User
    {
        public int Coin
        {
            get;
            set;
        }
    }
}
