/*
 * Implements the SDK calls for Android by packing each call's arguments, usually into a JSON
 * string, and passing them by method name to a native caller created at construction. Callbacks
 * are stored in the inherited CallbackManager, and only the string id it hands out is sent to
 * native code. A native reply must carry that id back so the inherited On* handlers can dispatch
 * it to the right callback. Enums are sent either as integers or as lowercased member names,
 * depending on the call.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Jalrizo.MiniJSON;

namespace Jalrizo.Unity
{
    /// <summary>
    /// Android平臺的WGSDK接口實現
    /// </summary>
    class AndroidJalriZo : JalriZoBase
    {
        /// <summary>
        /// Created once in the constructor and used by every call below; all native traffic goes
        /// through it.
        /// </summary>
        IAndroidCaller androidCaller;

        public AndroidJalriZo()
        {
            androidCaller = GetAndroidCaller();
        }

        /// <summary>
        /// Finds the caller by assembly and type name through reflection, so this assembly needs no
        /// compile-time reference to the Android one. A missing assembly makes Assembly.Load throw,
        /// and a missing type leaves type null so CreateInstance throws; either way, constructing
        /// AndroidJalriZo fails. The type needs a public parameterless constructor.
        /// </summary>
        static IAndroidCaller GetAndroidCaller()
        {
            Assembly assembly = Assembly.Load("Jalrizo.Unity.Android");
            Type type = assembly.GetType("Jalrizo.Unity.Android.AndroidMethodCaller");
            return (IAndroidCaller)Activator.CreateInstance(type);
        }

        public override void Init(string gameCode, string secret, string webClientId, string channelId, AndroidIapType androidIapType, string androidPublicKey)
        {
            // The dictionary keys are part of the JSON the native side receives, so renaming any
            // key changes that payload.
            var parameters = new Dictionary<string, object>
            {
                { "wggc", gameCode },
                { "wggs", secret },
                { "webClientId", webClientId },
                { "channelId", channelId },
                { "iapType", (int)androidIapType },
                { "publicKey", androidPublicKey },
            };
            // The IAP type is sent as its integer value, so renumbering AndroidIapType members
            // changes what native receives.
            androidCaller.CallStatic("Init", Json.Serialize(parameters));
        }

        public override void Login(string imageName, Action<ILoginResponse> callback, string account, string password)
        {
            // The callback is stored first and only its id is sent; a null callback puts a null
            // callbackId into the JSON. The image name goes as given, whereas iOS prefixes it with
            // the streaming assets path.
            IDictionary<string, object> parameters = new Dictionary<string, object>
            {
                { "callbackId", CallbackManager.AddDelegate(callback) },
                { "wgbr", imageName },
                { "wga", account },
                { "wgp", password },
            };
            androidCaller.CallStatic("Login", Json.Serialize(parameters));
        }

        public override void Logout()
        {
            // Calls that carry no data still pass an empty string as their argument.
            androidCaller.CallStatic("Logout", "");
        }

        public override void AddWidget(int ratio, Gravity gravity, TrashGravity trashGravity)
        {
            // Gravity values go as lowercased member names, so a member named Top would be sent as
            // "top"; renaming enum members changes the strings sent.
            IDictionary<string, object> parameters = new Dictionary<string, object>
            {
                { "ratio", ratio },
                { "gravity", gravity.ToString().ToLower() },
                { "trashGravity", trashGravity.ToString().ToLower() },
            };
            androidCaller.CallStatic("AddWidget", Json.Serialize(parameters));
        }

        public override void RemoveWidget()
        {
            androidCaller.CallStatic("RemoveWidget", "");
        }

        public override void AddBindAccountDelegate(Action<IBindAccountResponse> bindAccountDelegate)
        {
            // Registers a listener whose id stays valid across replies, because the base
            // OnBindAccountComplete dispatches without removing it.
            androidCaller.CallStatic("SetBindAccountListener", CallbackManager.AddDelegate(bindAccountDelegate));
        }

        public override void LogEvent(IPropertyInfo propertyInfo, Action<IEventResponse> callback)
        {
            // Forwards the event's property dictionary; propertyInfo must not be null.
            LogEvent(propertyInfo.Properties, callback);
        }

        public override void LogEvent(IDictionary<string, object> parameters, Action<IEventResponse> callback)
        {
            // Sends the serialized properties and the callback id as two separate arguments rather
            // than as one JSON object.
            androidCaller.CallStatic("LogEvent", Json.Serialize(parameters), CallbackManager.AddDelegate(callback));
        }

        public override void SetShareClickCallback(Action<IResponse> callback)
        {
            androidCaller.CallStatic("SetShareClickCallback", CallbackManager.AddDelegate(callback));
        }

        public override void SetBeforePurchaseCallback(Action<IPurchaseResponse> callback)
        {
            androidCaller.CallStatic("SetBeforePurchaseCallback", CallbackManager.AddDelegate(callback));
        }

        public override void SetPurchaseCallback(Action<IPurchaseResponse> callback)
        {
            androidCaller.CallStatic("SetPurchaseCallback", CallbackManager.AddDelegate(callback));
        }

        public override void RequestPurchase(string serverCode, string roleId, string roleName, string skuId, SkuType billingType = SkuType.INAPP)
        {
            // Arguments go as a five-string array in this fixed order; for example, SkuType.INAPP
            // becomes "inapp".
            androidCaller.CallStatic("InitialPurchaseFlow", new string[] { serverCode, roleId, roleName, skuId, billingType.ToString().ToLower() });
        }

        public override void SetGuestLoginClickCallback(Action<IGuestClickResponse> callback)
        {
            androidCaller.CallStatic("SetGuestLoginClickListener", CallbackManager.AddDelegate(callback));
        }

        public override void SetGuestId(string guestId)
        {
            androidCaller.CallStatic("SetGuestId", guestId);
        }

        public override void SetGiftClickCallback(Action<IGiftClickResponse> callback)
        {
            androidCaller.CallStatic("SetGiftClickCallback", CallbackManager.AddDelegate(callback));
        }

        public override void SetGiftResult(string result)
        {
            androidCaller.CallStatic("SetGiftResult", result);
        }

        public override void LineShareMessage(string message)
        {
            androidCaller.CallStatic("LineShareMessage", message);
        }

        public override void LineSharePhoto(string image)
        {
            androidCaller.CallStatic("LineSharePhoto", image);
        }

        public override void Share(ShareContent content, Action<IResponse> callback)
        {
            // A null content is sent as an empty JSON object, "{}", rather than as null.
            string parameters = (content == null) ? "{}" : Json.Serialize(content.Properties);
            androidCaller.CallStatic("Share", parameters, CallbackManager.AddDelegate(callback));
        }

        public override void ShareLink(string url, Action<IResponse> callback)
        {
            androidCaller.CallStatic("ShareLink", url, CallbackManager.AddDelegate(callback));
        }

        public override void ShareMedia(IList<string> mediaUris, Action<IResponse> callback)
        {
            // A null list is sent as an empty JSON array, "[]".
            string parameters = (mediaUris == null) ? "[]" : Json.Serialize(mediaUris);
            androidCaller.CallStatic("ShareMedia", parameters, CallbackManager.AddDelegate(callback));
        }

        public override void SetInterfaceOrientation(ScreenOrientation orientation)
        {
            // Not supported.
        }

        public override void SetHomeClickCallback(Action<IResponse> callback)
        {
            androidCaller.CallStatic("SetHomeClickListener", CallbackManager.AddDelegate(callback));
        }

        public override void SetCafeClickCallback(Action<IResponse> callback)
        {
            androidCaller.CallStatic("SetCafeClickListener", CallbackManager.AddDelegate(callback));
        }

        public override bool HasPurchaseCache()
        {
            // Reads the result synchronously through the generic CallStatic, unlike the void
            // calls.
            return androidCaller.CallStatic<bool>("HasPurchaseCache");
        }

        public override void SetHalfEnable(bool enable)
        {
            // bool.ToString gives "True" or "False", capitalised; iOS passes the bool value
            // itself.
            androidCaller.CallStatic("SetHalfEnable", enable.ToString());
        }
    }
}
