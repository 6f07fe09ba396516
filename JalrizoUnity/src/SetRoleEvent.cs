/*
 * Builds a role-setting event whose fields all live in the Properties dictionary inherited from
 * AppEvent, ready to be serialized by LogEvent.
 */
namespace Jalrizo.Unity
{
    public class SetRoleEvent : AppEvent
    {
        public string serverCode
        {
            get
            {
                return Properties["serverCode"] as string;
            }
        }

        public string roleId
        {
            get
            {
                return Properties["roleId"] as string;
            }
        }

        public string platformUid
        {
            get
            {
                return Properties["platformUid"] as string;
            }
        }

        public string roleName
        {
            get
            {
                return Properties["roleName"] as string;
            }
        }

        public string gameUid
        {
            get
            {
                return Properties["gameUid"] as string;
            }
        }

        /// <summary>
        /// Every key is written even when left at its empty default, so the getters never hit a
        /// missing key; a null argument makes its getter return null. The game code is read from
        /// SYMETRO.GameCode when the event is built.
        /// </summary>
        public SetRoleEvent(string serverCode = "", string platformUid = "", string roleName = "", string gameUid = "", string roleId = "")
            : base("SYMETROSetRoleEvent", SYMETRO.GameCode)
        {
            Properties["serverCode"] = serverCode;
            Properties["platformUid"] = platformUid;
            Properties["roleName"] = roleName;
            Properties["gameUid"] = gameUid;
            Properties["roleId"] = roleId;
        }

        /// <summary>
        /// Returns the event typed as AppEvent; roleId is the only optional argument.
        /// </summary>
        public static AppEvent Create(string serverCode, string platformUid, string roleName, string gameUid, string roleId = "")
        {
            return new SetRoleEvent(serverCode, platformUid, roleName, gameUid, roleId);
        }
    }
}
