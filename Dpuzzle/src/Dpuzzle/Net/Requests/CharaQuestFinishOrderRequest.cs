/*
 * The finish-order request body: which user chara, which building, and how many items are bought.
 */
namespace Dpuzzle.Net
{
    public class CharaQuestFinishOrderRequest : Brarovik.Net.Model
    {
        public int UserCharaId
        {
            get;
            set;
        }

        public int BuildingId
        {
            get;
            set;
        }

        public int BuyCount
        {
            get;
            set;
        }
    }
}
