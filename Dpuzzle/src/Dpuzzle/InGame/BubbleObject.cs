using UnityEngine;

namespace Dpuzzle.InGame
{
    /// <summary>A bubble on the puzzle board.</summary>
    public class BubbleObject : MonoBehaviour
    {
        /// <summary>
        /// Condition strings name these by number ("ibt:1|2").
        /// </summary>
        public enum Type : uint
        {
            Chara = 1,
            Item = 2,
        }
    }
}
