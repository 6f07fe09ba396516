/*
 * A board bubble, a MonoBehaviour through BubbleObject, that carries an item id.
 */
namespace Dpuzzle.InGame
{
    public class BubbleItem : BubbleObject
    {
        public int ItemId { get; set; }
    }
}
