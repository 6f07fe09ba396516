/*
 * Implements the iOS caller by sending each call to a C function of the native SDK. Each public
 * method passes its arguments, unchanged and in the same order, to the extern of its own name
 * prefixed with _JalriZo. There is no state, no check and no conversion here, so argument
 * validation and reply handling belong to the callers of this class and to the native side.
 * Methods that take a callbackId give the native side a plain int, and this class does nothing
 * else with it.
 */
using System.Runtime.InteropServices;

namespace Jalrizo.Unity.IOS
{
    /// <summary>
    /// Passes each call to the native iOS SDK, which Unity links into the player: its C functions
    /// are imported from "__Internal", one a member.
    /// </summary>
    class IOSMethodCaller:IIOSCaller
    {
        /// <summary>
        /// __Internal makes the runtime look up each extern below in the app's own executable,
        /// where the statically linked SDK's C functions live, rather than in a separate library.
        /// </summary>
        const string NativeLibraryName = "__Internal";

        [DllImport(NativeLibraryName)]
        static extern void _JalriZoInit(string gameCode, string secret);

        public void Init(string gameCode, string secret)
        {
            _JalriZoInit(gameCode, secret);
        }

        /// <summary>
        /// Each extern's parameter list has to match its native C function exactly in order and
        /// type. Nothing checks this at build time, so a mismatch shows up only as wrong values or
        /// a failure at the call.
        /// </summary>
        [DllImport(NativeLibraryName)]
        static extern void _JalriZoLogin(int callbackId, string imageName, string account, string password);

        public void Login(int callbackId, string imageName, string account, string password)
        {
            _JalriZoLogin(callbackId, imageName, account, password);
        }

        [DllImport(NativeLibraryName)]
        static extern void _JalriZoLogOut();

        public void LogOut()
        {
            _JalriZoLogOut();
        }

        [DllImport(NativeLibraryName)]
        static extern void _JalriZoAddWidget(int ratio, string gravity, string trashGravity);

        /// <summary>
        /// ratio, gravity and trashGravity go across as given. Any reading of the gravity strings
        /// happens on the native side.
        /// </summary>
        public void AddWidget(int ratio, string gravity, string trashGravity)
        {
            _JalriZoAddWidget(ratio, gravity, trashGravity);
        }

        [DllImport(NativeLibraryName)]
        static extern void _JalriZoRemoveWidget();

        public void RemoveWidget()
        {
            _JalriZoRemoveWidget();
        }

        [DllImport(NativeLibraryName)]
        static extern void _JalriZoAddBindAccountCallback(int callbackId);

        public void AddBindAccountCallback(int callbackId)
        {
            _JalriZoAddBindAccountCallback(callbackId);
        }

        [DllImport(NativeLibraryName)]
        static extern void _JalriZoLogEvent(int callbackId, string eventString);

        public void LogEvent(int callbackId, string eventString)
        {
            _JalriZoLogEvent(callbackId, eventString);
        }

        [DllImport(NativeLibraryName)]
        static extern void _JalriZoSetShareClickCallback(int callbackId);

        public void SetShareClickCallback(int callbackId)
        {
            _JalriZoSetShareClickCallback(callbackId);
        }

        [DllImport(NativeLibraryName)]
        static extern void _JalriZoSetBeforePurchaseCallback(int callbackId);

        public void SetBeforePurchaseCallback(int callbackId)
        {
            _JalriZoSetBeforePurchaseCallback(callbackId);
        }

        [DllImport(NativeLibraryName)]
        static extern void _JalriZoSetPurchaseCallback(int callbackId);

        public void SetPurchaseCallback(int callbackId)
        {
            _JalriZoSetPurchaseCallback(callbackId);
        }

        [DllImport(NativeLibraryName)]
        static extern void _JalriZoRequestPurchase(string serverCode, string roleId, string roleName, string skuId);

        public void RequestPurchase(string serverCode, string roleId, string roleName, string skuId)
        {
            _JalriZoRequestPurchase(serverCode, roleId, roleName, skuId);
        }

        [DllImport(NativeLibraryName)]
        static extern void _JalriZoSetGuestLoginClickCallback(int callbackId);

        public void SetGuestLoginClickCallback(int callbackId)
        {
            _JalriZoSetGuestLoginClickCallback(callbackId);
        }

        [DllImport(NativeLibraryName)]
        static extern void _JalriZoSetGuestId(string guestId);

        public void SetGuestId(string guestId)
        {
            _JalriZoSetGuestId(guestId);
        }

        [DllImport(NativeLibraryName)]
        static extern void _JalriZoSetGiftClickCallback(int callbackId);

        public void SetGiftClickCallback(int callbackId)
        {
            _JalriZoSetGiftClickCallback(callbackId);
        }

        [DllImport(NativeLibraryName)]
        static extern void _JalriZoSetGiftResult(string result);

        public void SetGiftResult(string result)
        {
            _JalriZoSetGiftResult(result);
        }

        [DllImport(NativeLibraryName)]
        static extern void _JalriZoLineShareMessage(string message);

        public void LineShareMessage(string message)
        {
            _JalriZoLineShareMessage(message);
        }

        [DllImport(NativeLibraryName)]
        static extern void _JalriZoLineSharePhoto(string image);

        public void LineSharePhoto(string image)
        {
            _JalriZoLineSharePhoto(image);
        }

        [DllImport(NativeLibraryName)]
        static extern void _JalriZoShareLink(string url, int callbackId);

        /// <summary>
        /// Here the callbackId comes after the other argument, as it does in ShareMedia, while
        /// Login and LogEvent take it first. The extern keeps the same order, so the two must
        /// change together.
        /// </summary>
        public void ShareLink(string url, int callbackId)
        {
            _JalriZoShareLink(url, callbackId);
        }

        [DllImport(NativeLibraryName)]
        static extern void _JalriZoShareMedia(string jsonStr, int callbackId);

        public void ShareMedia(string jsonStr, int callbackId)
        {
            _JalriZoShareMedia(jsonStr, callbackId);
        }

        [DllImport(NativeLibraryName)]
        static extern void _JalriZoSetInterfaceOrientation(int orientation);

        /// <summary>
        /// orientation is a plain int passed through unchecked. Its valid values are whatever the
        /// native function accepts.
        /// </summary>
        public void SetInterfaceOrientation(int orientation)
        {
            _JalriZoSetInterfaceOrientation(orientation);
        }

        [DllImport(NativeLibraryName)]
        static extern void _JalriZoSetHomeClickCallback(int callbackId);

        public void SetHomeClickCallback(int callbackId)
        {
            _JalriZoSetHomeClickCallback(callbackId);
        }

        [DllImport(NativeLibraryName)]
        static extern void _JalriZoSetCafeClickCallback(int callbackId);

        public void SetCafeClickCallback(int callbackId)
        {
            _JalriZoSetCafeClickCallback(callbackId);
        }

        [DllImport(NativeLibraryName)]
        static extern bool _JalriZoHasPurchaseCache();

        /// <summary>
        /// This is the only call here that returns a value, so the caller gets its answer at once
        /// from the native function instead of through a callback id.
        /// </summary>
        public bool HasPurchaseCache()
        {
            return _JalriZoHasPurchaseCache();
        }

        [DllImport(NativeLibraryName)]
        static extern void _JalriZoSetHalfEnable(bool enable);

        public void SetHalfEnable(bool enable)
        {
            _JalriZoSetHalfEnable(enable);
        }
    }
}
