/*
 * Dictionary keys for logged event parameters; LevelUpEvent writes the serverCode, value and
 * roleId keys as literals that match ServerCode, Value and RoleId here, so renaming one means
 * changing both places.
 */
namespace Jalrizo.Unity
{
    public static class EventParameterName
    {
        public const string ServerCode = "serverCode";

        public const string PlatformUid = "platformUid";

        public const string RoleName = "roleName";

        public const string GameUid = "gameUid";

        public const string RoleId = "roleId";

        public const string Type = "type";

        public const string Value = "value";

        public const string PurchaseData = "purchaseData";

        public const string Signature = "signature";
    }
}
