/*
 * Receives native results after they have been parsed into a JsonContainer. It has the same nine
 * callbacks as ISDKCallbackHandler, which takes raw message strings, except that OnLogOutComplete
 * here takes no argument.
 */
using Jalrizo.MiniJSON;

namespace Jalrizo.Unity
{
    internal interface IJalriZoCallbackHandler
    {
        void OnLoginComplete (JsonContainer jsonContainer);

        void OnLogOutComplete ();

        void OnBindAccountComplete (JsonContainer jsonContainer);

        void OnLogEventComplete (JsonContainer jsonContainer);

        void OnSimpleCallback (JsonContainer jsonContainer);

        void OnBeforePurchaseCallback (JsonContainer jsonContainer);

        void OnPurchaseCallback (JsonContainer jsonContainer);

        void OnGuestCallback (JsonContainer jsonContainer);

        void OnGiftCallback (JsonContainer jsonContainer);
    }
}
