/*
 * Native-facing callback entry points, each taking a raw message string. Its nine methods pair
 * one-to-one with IJalriZoCallbackHandler, whose versions take parsed JSON instead.
 */
namespace Jalrizo.Unity
{
    internal interface ISDKCallbackHandler
    {
        void OnSYMETROLoginComplete(string message);

        /// <summary>
        /// Takes a message string, although the matching IJalriZoCallbackHandler.OnLogOutComplete
        /// takes none.
        /// </summary>
        void OnSYMETROLogOutComplete(string message);

        void OnSYMETROBindAccountComplete(string message);

        void OnSYMETROLogEventComplete(string message);

        void OnSYMETROSimpleCallback(string message);

        void OnSYMETROBeforePurchaseCallback(string message);

        void OnSYMETROPurchaseCallback(string message);

        void OnSYMETROGuestCallback(string message);

        void OnSYMETROGiftCallback(string message);
    }
}
