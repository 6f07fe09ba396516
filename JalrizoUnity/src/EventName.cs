/*
 * Names of the logged app events; LevelUpEvent passes its base the same level-up string as a
 * literal rather than through LevelUp.
 */
namespace Jalrizo.Unity
{
    public static class EventName
    {
        public const string SetRole = "SYMETROSetRoleEvent";

        public const string LevelUp = "SYMETROLevelUpEvent";

        public const string LoginContinue = "SYMETROLoginContinueEvent";

        public const string PurchaseEvent = "SYMETROPurchaseEvent";
    }
}
