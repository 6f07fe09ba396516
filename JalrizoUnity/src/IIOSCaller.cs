/*
 * Lower-level iOS bridge with the same operations as IJalriZo, but each callback is given as an
 * int callback id instead of a delegate, gravities as strings and orientation as an int. The
 * Set...Callback and AddBindAccountCallback methods take only an id, while Login, LogEvent,
 * ShareLink and ShareMedia take an id alongside their call data.
 */
namespace Jalrizo.Unity
{
    internal interface IIOSCaller
    {
        /// <summary>
        /// Takes only the game code and secret; the Android-specific Init arguments of IJalriZo
        /// have no counterpart here.
        /// </summary>
        void Init (string gameCode, string secret);

        void Login (int callbackId, string imageName, string account, string password);

        void LogOut ();

        /// <summary>
        /// gravity and trashGravity arrive as strings here rather than as the Gravity and
        /// TrashGravity enums.
        /// </summary>
        void AddWidget (int ratio, string gravity, string trashGravity);

        void RemoveWidget ();

        void AddBindAccountCallback (int callbackId);

        void LogEvent (int callbackId, string eventString);

        void SetShareClickCallback (int callbackId);

        void SetBeforePurchaseCallback (int callbackId);

        void SetPurchaseCallback (int callbackId);

        void RequestPurchase (string serverCode, string roleId, string roleName, string skuId);

        void SetGuestLoginClickCallback (int callbackId);

        void SetGuestId (string guestId);

        void SetGiftClickCallback (int callbackId);

        void SetGiftResult (string result);

        void LineShareMessage (string message);

        void LineSharePhoto (string image);

        void ShareLink (string url, int callbackId);

        /// <summary>
        /// Media arrive as one JSON string, where IJalriZo.ShareMedia takes a list of media URIs.
        /// </summary>
        void ShareMedia (string jsonStr, int callbackId);

        void SetInterfaceOrientation (int orientation);

        void SetHomeClickCallback (int callbackId);

        void SetCafeClickCallback (int callbackId);

        bool HasPurchaseCache ();

        void SetHalfEnable (bool enable);
    }
}
