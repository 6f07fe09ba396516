/*
 * Stands in for the native SDK when running in the Unity editor, implementing the same interface
 * as the device classes but with no native bridge. Most calls only write a Debug.Log line or throw
 * NotImplementedException, and none of the delegates passed to them is registered. LogEvent is the
 * one working path. It registers the callback in this instance's own CallbackManager, builds a
 * canned success reply carrying that id, and hands it to OnLogEventComplete, which dispatches and
 * removes the delegate before LogEvent returns.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Jalrizo.MiniJSON;

namespace Jalrizo.Unity
{
    /// <summary>
    /// Editor平台的WGSDK接口實現
    /// </summary>
    class EditorJalriZo : IJalriZoImplementation
    {
        /// <summary>
        /// The editor keeps its own CallbackManager, so ids here are independent of the device
        /// implementations.
        /// </summary>
        internal CallbackManager CallbackManager = new CallbackManager();

        /// <summary>
        /// Only logs, and this instance keeps none of the arguments.
        /// </summary>
        public void Init(string gameCode, string secret, string webClientId, string channelId, AndroidIapType androidIapType, string androidPublicKey)
        {
            Debug.Log("Editor not support SYMETRO Init");
        }

        /// <summary>
        /// The callback is never registered or invoked, so code waiting for a login reply gets
        /// nothing in the editor.
        /// </summary>
        public void Login(string imageName, Action<ILoginResponse> callback, string account, string password)
        {
            Debug.Log("Editor not support SYMETRO login");
        }

        public void Logout()
        {
            Debug.Log("Editor not support SYMETRO logout");
        }

        public void AddWidget(int ratio, Gravity gravity, TrashGravity trashGravity)
        {
            Debug.Log("Editor not support SYMETRO widget");
        }

        public void RemoveWidget()
        {
            Debug.Log("Editor not support SYMETRO widget");
        }

        /// <summary>
        /// The delegate is not added to CallbackManager, so bind-account events never reach it
        /// here.
        /// </summary>
        public void AddBindAccountDelegate(Action<IBindAccountResponse> bindAccountDelegate)
        {
            Debug.Log("Editor not support SYMETRO bind account");
        }

        public void LogEvent(IPropertyInfo propertyInfo, Action<IEventResponse> callback)
        {
            // The property info is ignored; an empty dictionary is passed and then replaced
            // anyway.
            LogEvent(new Dictionary<string, object>(), callback);
        }

        /// <summary>
        /// Worked example: in a fresh instance the first call gets id "1" from AddDelegate. The
        /// canned "999" is swapped for "1", the reply reaches that delegate and removes it, and the
        /// next call gets "2".
        /// </summary>
        public void LogEvent(IDictionary<string, object> parameters, Action<IEventResponse> callback)
        {
            // The callback is registered first so that the faked reply can carry its real id.
            string callbackId = CallbackManager.AddDelegate(callback);
            // Canned success reply. Its id is overwritten below so CallbackManager finds the
            // delegate just registered and removes it after the call.
            string jsonString = "{\"callbackId\":\"999\",\"status\":1,\"msg\":\"ok\"}";
            // Reassigning the parameter drops the caller's dictionary, so the event data passed in
            // is neither read nor changed.
            parameters = Json.Deserialize(jsonString) as IDictionary<string, object>;
            // If the canned "999" stayed, dispatch would look up an id that is normally
            // unregistered, and the removing Callback overload throws on an unknown id.
            parameters["callbackId"] = callbackId;
            // Completes synchronously, so the callback runs before LogEvent returns in the editor.
            OnLogEventComplete(new JsonContainer(Json.Serialize(parameters)));
        }

        /// <summary>
        /// This setter and the purchase, guest and gift setters below only log, and none of them
        /// registers its delegate.
        /// </summary>
        public void SetShareClickCallback(Action<IResponse> callback)
        {
            Debug.Log("Editor not support SYMETRO facebook share click");
        }

        public void SetBeforePurchaseCallback(Action<IPurchaseResponse> callback)
        {
            Debug.Log("Editor not support SYMETRO before purchase callback");
        }

        public void SetPurchaseCallback(Action<IPurchaseResponse> callback)
        {
            Debug.Log("Editor not support SYMETRO purchase callback");
        }

        public void RequestPurchase(string serverCode, string roleId, string roleName, string skuId, SkuType billingType = SkuType.INAPP)
        {
            Debug.Log("Editor not support SYMETRO purchase");
        }

        public void SetGuestLoginClickCallback(Action<IGuestClickResponse> callback)
        {
            Debug.Log("Editor not support SYMETRO set guest login click");
        }

        public void SetGuestId(string guestId)
        {
            // Unlike the logging stubs above, this throws when called in the editor.
            throw new NotImplementedException();
        }

        public void SetGiftClickCallback(Action<IGiftClickResponse> callback)
        {
            Debug.Log("Editor not support SYMETRO set gift click");
        }

        /// <summary>
        /// From here to the end, every member except OnLogEventComplete throws
        /// NotImplementedException. Editor code reaching sharing, orientation, purchase cache or
        /// any other reply handler therefore stops with an exception.
        /// </summary>
        public void SetGiftResult(string result)
        {
            throw new NotImplementedException();
        }

        public void LineShareMessage(string message)
        {
            throw new NotImplementedException();
        }

        public void LineSharePhoto(string image)
        {
            throw new NotImplementedException();
        }

        public void Share(ShareContent content, Action<IResponse> callback)
        {
            throw new NotImplementedException();
        }

        public void ShareLink(string url, Action<IResponse> callback)
        {
            throw new NotImplementedException();
        }

        public void ShareMedia(IList<string> mediaUris, Action<IResponse> callback)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Throws in the editor, whereas AndroidJalriZo silently ignores this call.
        /// </summary>
        public void SetInterfaceOrientation(ScreenOrientation orientation)
        {
            throw new NotImplementedException();
        }

        public void SetHomeClickCallback(Action<IResponse> callback)
        {
            throw new NotImplementedException();
        }

        public void SetCafeClickCallback(Action<IResponse> callback)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// There is no false default; querying the purchase cache in the editor throws.
        /// </summary>
        public bool HasPurchaseCache()
        {
            throw new NotImplementedException();
        }

        public void SetHalfEnable(bool enable)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Unlike JalriZoBase, whose logout handler is empty and whose other handlers dispatch,
        /// these reply handlers throw.
        /// </summary>
        public void OnLoginComplete(JsonContainer jsonContainer)
        {
            throw new NotImplementedException();
        }

        public void OnLogOutComplete()
        {
            throw new NotImplementedException();
        }

        public void OnBindAccountComplete(JsonContainer jsonContainer)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// LogEvent calls this directly. It dispatches through this instance's CallbackManager, so
        /// device registrations are never consulted.
        /// </summary>
        public void OnLogEventComplete(JsonContainer jsonContainer)
        {
            // Uses the removing overload, so each LogEvent callback fires once.
            CallbackManager.Callback(new EventResponse(jsonContainer));
        }

        public void OnSimpleCallback(JsonContainer jsonContainer)
        {
            throw new NotImplementedException();
        }

        public void OnBeforePurchaseCallback(JsonContainer jsonContainer)
        {
            throw new NotImplementedException();
        }

        public void OnPurchaseCallback(JsonContainer jsonContainer)
        {
            throw new NotImplementedException();
        }

        public void OnGuestCallback(JsonContainer jsonContainer)
        {
            throw new NotImplementedException();
        }

        public void OnGiftCallback(JsonContainer jsonContainer)
        {
            throw new NotImplementedException();
        }
    }
}
