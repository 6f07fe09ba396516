using System;

namespace Dpuzzle.Net
{
    /// <summary>
    /// A chara's shopping quest: the item categories it asks for (0 where unused) and the wait
    /// before it can shop again.
    /// </summary>
    public class CharaQuest
    {
        public string Desc
        {
            get;
            set;
        }

        public int QuestParam1
        {
            get;
            set;
        }

        public int QuestParam2
        {
            get;
            set;
        }

        public int QuestParam3
        {
            get;
            set;
        }

        /// <summary>
        /// When the wait ends, in the server's time; empty when there is none.
        /// </summary>
        public string IntervalEndTimestamp
        {
            get;
            set;
        }

        /// <summary>
        /// Whole seconds left to wait (rounded up), 0 once the wait is over.
        /// </summary>
        public int RemainInterval
        {
            get
            {
                if (string.IsNullOrEmpty(IntervalEndTimestamp))
                {
                    return 0;
                }
                double seconds = (ServerTime.Parse(IntervalEndTimestamp) - GlobalDataManager.I.Time.Now).TotalSeconds;
                return Math.Max(0, (int)Math.Ceiling(seconds));
            }
        }
    }
}
