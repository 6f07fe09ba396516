using UnityEngine;

namespace Dpuzzle
{
    /// <summary>
    /// The bingo event's own images for the screens outside the puzzle.
    /// </summary>
    public class BingoEventOutGameData
    {
        /// <summary>
        /// Shown once every cell is complete.
        /// </summary>
        public Sprite CongratulationsSprite
        {
            get;
            set;
        }

        /// <summary>
        /// Shown once the event has finished.
        /// </summary>
        public Sprite EventFinishSprite
        {
            get;
            set;
        }
    }
}
