/*
 * Implements the SDK calls for iOS by handing typed arguments to a native caller created through
 * reflection at construction. Callbacks are stored in the inherited CallbackManager, and their ids
 * are sent as integers, so replies come back through the same On* handlers as on Android. Several
 * calls pass less than Android does: Init sends only the game code and secret, RequestPurchase
 * drops the billing type, and Share does nothing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Jalrizo.MiniJSON;

namespace Jalrizo.Unity
{
    /// <summary>
    /// IOS平臺的WGSDK的接口實現
    /// </summary>
    class IOSJalriZo : JalriZoBase
    {
        /// <summary>
        /// Created once in the constructor and used by every call below.
        /// </summary>
        IIOSCaller iosCaller;

        public IOSJalriZo()
        {
            iosCaller = GetIOSCaller();
        }

        /// <summary>
        /// Same reflection lookup as on Android: a missing assembly or type makes construction
        /// throw, and the type needs a public parameterless constructor.
        /// </summary>
        static IIOSCaller GetIOSCaller()
        {
            Assembly assembly = Assembly.Load("Jalrizo.Unity.IOS");
            Type type = assembly.GetType("Jalrizo.Unity.IOS.IOSMethodCaller");
            return (IIOSCaller)Activator.CreateInstance(type);
        }

        public override void Init(string gameCode, string secret, string webClientId, string channelId, AndroidIapType androidIapType, string androidPublicKey)
        {
            // The web client id, channel id, IAP type and public key are not passed on iOS.
            iosCaller.Init(gameCode, secret);
        }

        public override void Login(string imageName, Action<ILoginResponse> callback, string account, string password)
        {
            // The image name becomes a path under Application.streamingAssetsPath; for imageName
            // "a.png", the path ends in "/a.png".
            iosCaller.Login(AddCallback(callback), Application.streamingAssetsPath + "/" + imageName, account, password);
        }

        public override void Logout()
        {
            iosCaller.LogOut();
        }

        public override void AddWidget(int ratio, Gravity gravity, TrashGravity trashGravity)
        {
            // Gravity values go as lowercased member names, the same strings Android sends.
            iosCaller.AddWidget(ratio, gravity.ToString().ToLower(), trashGravity.ToString().ToLower());
        }

        public override void RemoveWidget()
        {
            iosCaller.RemoveWidget();
        }

        public override void AddBindAccountDelegate(Action<IBindAccountResponse> bindAccountDelegate)
        {
            iosCaller.AddBindAccountCallback(AddCallback(bindAccountDelegate));
        }

        public override void LogEvent(IPropertyInfo propertyInfo, Action<IEventResponse> callback)
        {
            LogEvent(propertyInfo.Properties, callback);
        }

        public override void LogEvent(IDictionary<string, object> parameters, Action<IEventResponse> callback)
        {
            iosCaller.LogEvent(AddCallback(callback), Json.Serialize(parameters));
        }

        /// <summary>
        /// Turns the string id into an int for the native API. A null callback gives a null id,
        /// which Convert.ToInt32 turns into 0, the id that CallbackManager.Callback skips. The
        /// first real callback gives 1.
        /// </summary>
        int AddCallback<T>(Action<T> callback)
            where T : IResponse
        {
            string id = CallbackManager.AddDelegate(callback);
            return Convert.ToInt32(id);
        }

        public override void SetShareClickCallback(Action<IResponse> callback)
        {
            iosCaller.SetShareClickCallback(AddCallback(callback));
        }

        public override void SetBeforePurchaseCallback(Action<IPurchaseResponse> callback)
        {
            iosCaller.SetBeforePurchaseCallback(AddCallback(callback));
        }

        public override void SetPurchaseCallback(Action<IPurchaseResponse> callback)
        {
            iosCaller.SetPurchaseCallback(AddCallback(callback));
        }

        public override void RequestPurchase(string serverCode, string roleId, string roleName, string skuId, SkuType billingType = SkuType.INAPP)
        {
            // billingType is not passed; an iOS purchase request gets only these four strings.
            iosCaller.RequestPurchase(serverCode, roleId, roleName, skuId);
        }

        public override void SetGuestLoginClickCallback(Action<IGuestClickResponse> callback)
        {
            iosCaller.SetGuestLoginClickCallback(AddCallback(callback));
        }

        public override void SetGuestId(string guestId)
        {
            iosCaller.SetGuestId(guestId);
        }

        public override void SetGiftClickCallback(Action<IGiftClickResponse> callback)
        {
            iosCaller.SetGiftClickCallback(AddCallback(callback));
        }

        public override void SetGiftResult(string result)
        {
            iosCaller.SetGiftResult(result);
        }

        public override void LineShareMessage(string message)
        {
            iosCaller.LineShareMessage(message);
        }

        public override void LineSharePhoto(string image)
        {
            iosCaller.LineSharePhoto(image);
        }

        /// <summary>
        /// The callback is never registered here, so it never runs.
        /// </summary>
        public override void Share(ShareContent content, Action<IResponse> callback)
        {
            // Not support.
        }

        public override void ShareLink(string url, Action<IResponse> callback)
        {
            iosCaller.ShareLink(url, AddCallback(callback));
        }

        public override void ShareMedia(IList<string> mediaUris, Action<IResponse> callback)
        {
            // A null list goes as an empty JSON array, as on Android.
            string parameters = (mediaUris == null) ? "[]" : Json.Serialize(mediaUris);
            iosCaller.ShareMedia(parameters, AddCallback(callback));
        }

        public override void SetInterfaceOrientation(ScreenOrientation orientation)
        {
            // The orientation goes as its enum integer value, so the members' numbers matter.
            iosCaller.SetInterfaceOrientation((int)orientation);
        }

        public override void SetHomeClickCallback(Action<IResponse> callback)
        {
            iosCaller.SetHomeClickCallback(AddCallback(callback));
        }

        public override void SetCafeClickCallback(Action<IResponse> callback)
        {
            iosCaller.SetCafeClickCallback(AddCallback(callback));
        }

        public override bool HasPurchaseCache()
        {
            // Returns the native result directly.
            return iosCaller.HasPurchaseCache();
        }

        public override void SetHalfEnable(bool enable)
        {
            // Passes the bool itself, whereas Android passes its string form.
            iosCaller.SetHalfEnable(enable);
        }
    }
}
