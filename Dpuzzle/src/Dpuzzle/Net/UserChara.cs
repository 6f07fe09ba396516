/*
 * One chara the user owns, as the server sends it: its level, whether that level is the cap, how
 * far it has gone toward the next, and its quest.
 */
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

        public bool IsLevelMax
        {
            get;
            set;
        }

        /// <summary>
        /// The exp toward the next level, 0 to 1.
        /// </summary>
        public float ExpProgressRate
        {
            get;
            set;
        }

        public CharaQuest CharaQuest
        {
            get;
            set;
        }
    }
}
