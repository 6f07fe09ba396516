/*
 * A friend entry that holds only a chara id and a name.
 */
namespace Dpuzzle.Net
{
    public class Friend
    {
        public int CharaId
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }
    }
}
