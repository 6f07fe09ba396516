/*
 * The friend list reply, carrying the friends and the friend campaigns as two arrays.
 */
namespace Dpuzzle.Net
{
    public class FriendListResponse : Brarovik.Net.Model
    {
        public Friend[] Friends
        {
            get;
            set;
        }

        public FriendCampaign[] FriendCampaigns
        {
            get;
            set;
        }
    }
}
