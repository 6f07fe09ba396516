namespace Dpuzzle.Net
{
    public class User
    {
        public int Coin
        {
            get;
            set;
        }

        /// <summary>
        /// The chara the user chose as their own.
        /// </summary>
        public int CharaId
        {
            get;
            set;
        }

        public UserChara MyChara
        {
            get;
            set;
        }
    }
}
