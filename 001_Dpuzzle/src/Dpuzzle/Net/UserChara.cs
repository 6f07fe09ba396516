namespace Dpuzzle.Net
{
    public class UserChara
    {
        public int Id
        {
            get;
            set;
        }

        public int CharaId
        {
            get;
            set;
        }

        public int Level
        {
            get;
            set;
        }
    }
}
