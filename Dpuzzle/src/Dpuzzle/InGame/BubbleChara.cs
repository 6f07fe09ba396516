/*
 * A board bubble, a MonoBehaviour through BubbleObject, that carries a chara id.
 */
namespace Dpuzzle.InGame
{
    public class BubbleChara : BubbleObject
    {
        public int CharaId { get; set; }
    }
}
