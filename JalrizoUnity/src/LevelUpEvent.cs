/*
 * Level-up event whose constructor fills the inherited Properties dictionary and whose getters
 * read those entries back.
 */
namespace Jalrizo.Unity
{
    public class LevelUpEvent : AppEvent
    {
        /// <summary>
        /// The as string cast yields null if the stored entry is not a string.
        /// </summary>
        public string serverCode { get { return Properties ["serverCode"] as string; } }

        public string roleId { get { return Properties ["roleId"] as string; } }

        public string value { get { return Properties ["value"] as string; } }

        /// <summary>
        /// The level goes under the "value" key, and the base gets the same name string as
        /// EventName.LevelUp; for example Create("s1", "10") stores serverCode "s1", value "10" and
        /// roleId "".
        /// </summary>
        public LevelUpEvent (string serverCode = "", string level = "", string roleId = "") : base ("SYMETROLevelUpEvent", SYMETRO.GameCode)
        {
            Properties ["serverCode"] = serverCode;
            Properties ["value"] = level;
            Properties ["roleId"] = roleId;
        }

        public static AppEvent Create (string serverCode, string level, string roleId = "")
        {
            return new LevelUpEvent (serverCode, level, roleId);
        }
    }
}
