/*
 * Platform-neutral SDK contract that game code calls for initialization, login and logout, the
 * floating widget, account binding, event logging, purchases, guest and gift flows, sharing and
 * screen settings. Methods that take callbacks receive a delegate typed by the matching response
 * interface, while SetGuestId and SetGiftResult send the game's answers for guest and gift clicks
 * as plain strings.
 */
using Jalrizo.MiniJSON;
using System;
using System.Collections.Generic;

namespace Jalrizo.Unity
{
    internal interface IJalriZo
    {
        /// <summary>
        /// webClientId, channelId, androidIapType and publicKey have no counterpart in
        /// IIOSCaller.Init.
        /// </summary>
        void Init (string gameCode, string secret, string webClientId, string channelId, AndroidIapType androidIapType, string publicKey);

        void Login (string imageName, Action<ILoginResponse> callback, string account, string password);

        void Logout ();

        void AddWidget (int ratio, Gravity gravity, TrashGravity trashGravity);

        void RemoveWidget ();

        void AddBindAccountDelegate (Action<IBindAccountResponse> bindAccountDelegate);

        /// <summary>
        /// Two overloads: this one takes an IPropertyInfo whose Properties dictionary carries the
        /// parameters, and the next takes such a dictionary directly.
        /// </summary>
        void LogEvent (IPropertyInfo propertyInfo, Action<IEventResponse> callback);

        void LogEvent (IDictionary<string, object> parameters, Action<IEventResponse> callback);

        void SetShareClickCallback (Action<IResponse> callback);

        void SetBeforePurchaseCallback (Action<IPurchaseResponse> callback);

        void SetPurchaseCallback (Action<IPurchaseResponse> callback);

        /// <summary>
        /// billingType defaults to SkuType.INAPP, so a subscription purchase must pass SkuType.SUBS
        /// explicitly.
        /// </summary>
        void RequestPurchase (string serverCode, string roleId, string roleName, string skuId, SkuType billingType = SkuType.INAPP);

        void SetGuestLoginClickCallback (Action<IGuestClickResponse> callback);

        void SetGuestId (string guestId);

        void SetGiftClickCallback (Action<IGiftClickResponse> callback);

        void SetGiftResult (string result);

        void LineShareMessage (string message);

        void LineSharePhoto (string image);

        void Share (ShareContent content, Action<IResponse> callback);

        void ShareLink (string url, Action<IResponse> callback);

        void ShareMedia (IList<string> mediaUris, Action<IResponse> callback);

        void SetInterfaceOrientation (ScreenOrientation orientation);

        void SetHomeClickCallback (Action<IResponse> callback);

        void SetCafeClickCallback (Action<IResponse> callback);

        /// <summary>
        /// Answers synchronously with a bool, unlike the delegate-based calls.
        /// </summary>
        bool HasPurchaseCache ();

        void SetHalfEnable (bool enable);
    }
}
