/*
 * Defines the SDK calls each platform implements and the reply handlers they share. Platform
 * subclasses register callbacks in the CallbackManager field when a call is made. When a reply
 * arrives, an On* handler wraps its JsonContainer in the matching response type and dispatches it
 * by callbackId. Login and event-log replies remove their callback after one use, while the other
 * handlers keep theirs, so a listener set once keeps receiving replies.
 */
using System;
using System.Collections.Generic;

namespace Jalrizo.Unity
{
    abstract class JalriZoBase : IJalriZoImplementation
    {
        /// <summary>
        /// One manager per instance, shared by the subclass calls that register callbacks and the
        /// handlers below that dispatch replies; ids are valid only within this instance.
        /// </summary>
        internal CallbackManager CallbackManager = new CallbackManager();

        public abstract void Init(string gameCode, string secret, string webClientId, string channelId, AndroidIapType androidIapType, string androidPublicKey);

        public abstract void Login(string imageName, Action<ILoginResponse> callback, string account, string password);

        public abstract void Logout();

        public abstract void AddWidget(int ratio, Gravity gravity, TrashGravity trashGravity);

        public abstract void RemoveWidget();

        public abstract void AddBindAccountDelegate(Action<IBindAccountResponse> bindAccountDelegate);

        public abstract void LogEvent(IPropertyInfo propertyInfo, Action<IEventResponse> callback);

        public abstract void LogEvent(IDictionary<string, object> parameters, Action<IEventResponse> callback);

        public abstract void SetShareClickCallback(Action<IResponse> callback);

        public abstract void SetBeforePurchaseCallback(Action<IPurchaseResponse> callback);

        public abstract void SetPurchaseCallback(Action<IPurchaseResponse> callback);

        /// <summary>
        /// SkuType.INAPP applies when the caller omits billingType.
        /// </summary>
        public abstract void RequestPurchase(string serverCode, string roleId, string roleName, string skuId, SkuType billingType = SkuType.INAPP);

        public abstract void SetGuestLoginClickCallback(Action<IGuestClickResponse> callback);

        public abstract void SetGuestId(string guestId);

        public abstract void SetGiftClickCallback(Action<IGiftClickResponse> callback);

        public abstract void SetGiftResult(string result);

        public abstract void LineShareMessage(string message);

        public abstract void LineSharePhoto(string image);

        public abstract void Share(ShareContent content, Action<IResponse> callback);

        public abstract void ShareLink(string url, Action<IResponse> callback);

        public abstract void ShareMedia(IList<string> mediaUris, Action<IResponse> callback);

        public abstract void SetInterfaceOrientation(ScreenOrientation orientation);

        public abstract void SetHomeClickCallback(Action<IResponse> callback);

        public abstract void SetCafeClickCallback(Action<IResponse> callback);

        public abstract bool HasPurchaseCache();

        public abstract void SetHalfEnable(bool enable);

        // Callbacks
        public virtual void OnLoginComplete(JsonContainer jsonContainer)
        {
            // Uses the one-argument Callback, which ignores replies without an id and removes the
            // login callback after it runs.
            CallbackManager.Callback(new LoginResponse(jsonContainer));
        }

        /// <summary>
        /// Does nothing; neither Logout implementation registers a callback, so there is nothing to
        /// dispatch.
        /// </summary>
        public virtual void OnLogOutComplete()
        {
        }

        public virtual void OnBindAccountComplete(JsonContainer jsonContainer)
        {
            // Passing false keeps the listener registered by AddBindAccountDelegate for later bind
            // replies.
            CallbackManager.Callback(new BindAccountResponse(jsonContainer), false);
        }

        public virtual void OnLogEventComplete(JsonContainer jsonContainer)
        {
            // One-shot like login; each LogEvent call registers its own callback.
            CallbackManager.Callback(new EventResponse(jsonContainer));
        }

        public virtual void OnSimpleCallback(JsonContainer jsonContainer)
        {
            // Share, home and cafe clicks and link sharing reply here, as an EventResponse, which
            // their IResponse callbacks take.
            CallbackManager.Callback(new EventResponse(jsonContainer), false);
        }

        public virtual void OnBeforePurchaseCallback(JsonContainer jsonContainer)
        {
            // Before-purchase and purchase replies both build a PurchaseResponse and keep their
            // listener registered.
            CallbackManager.Callback(new PurchaseResponse(jsonContainer), false);
        }

        public virtual void OnPurchaseCallback(JsonContainer jsonContainer)
        {
            CallbackManager.Callback(new PurchaseResponse(jsonContainer), false);
        }

        public virtual void OnGuestCallback(JsonContainer jsonContainer)
        {
            // Guest and gift click listeners are kept so that they receive repeated clicks.
            CallbackManager.Callback(new GuestClickResponse(jsonContainer), false);
        }

        public virtual void OnGiftCallback(JsonContainer jsonContainer)
        {
            CallbackManager.Callback(new GiftClickResponse(jsonContainer), false);
        }
    }
}
