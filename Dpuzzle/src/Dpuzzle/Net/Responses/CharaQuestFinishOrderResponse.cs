/*
 * The reply to a finish order, which NetworkManager unpacks into a new instance. It holds the user
 * and the user chara, the experience and parade points the order added, the user's parade points,
 * and the tutorial step.
 */
namespace Dpuzzle.Net
{
    public class CharaQuestFinishOrderResponse : Brarovik.Net.Model
    {
        public User User
        {
            get;
            set;
        }

        public int UserParadePoint
        {
            get;
            set;
        }

        public int TutorialStep
        {
            get;
            set;
        }

        public int AddExp
        {
            get;
            set;
        }

        public int AddParadePoint
        {
            get;
            set;
        }

        public UserChara UserChara
        {
            get;
            set;
        }
    }
}
