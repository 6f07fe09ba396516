using System;
using System.Collections.Generic;
using UnityEngine;

namespace Jalrizo.Unity
{
	/// <summary>
	/// The jalrizo SDK class.
	/// </summary>
	public sealed class SYMETRO
	{
		/// <summary>
		/// The Constant of event for purchase complete.
		/// </summary>
		public const String SYMETROCallbackPurchaseEvent = "SYMETROPurchaseEvent";

		/// <summary>
		/// The Constant of event for share
		/// </summary>
		public const String SYMETROShareLink = "SYMETROShareLink";

		/// <summary>
		/// The Constant of event for share
		/// </summary>
		public const String SYMETROShareMedia = "SYMETROShareMedia";

		/// <summary>
		/// The Constant of event for share
		/// </summary>
		public const String SYMETROSharePhoto = "SYMETROSharePhoto";

		/// <summary>
		/// The Constant of event for share
		/// </summary>
		public const String SYMETROShareVideo = "SYMETROShareVideo";

		/// <summary>
		/// Gets the game code.
		/// </summary>
		/// <value>The game code.</value>
		public static String GameCode{ get; private set; }

		/// <summary>
		/// Gets the secret.
		/// </summary>
		/// <value>The secret.</value>
		public static String Secret{ get; private set; }

		/// <summary>
		/// The implement of IJalriZo 
		/// </summary>
		static IJalriZo JalriZo;

		/// <summary>
		/// Gets the jalrizo implement.
		/// </summary>
		/// <value>The jalrizo implement.</value>
		internal static IJalriZo JalriZoImpl{
			// Every public call except Init goes through this getter, so calling any of them
			// before Init throws rather than failing silently.
			get
			{
				if (JalriZo == null) {
					throw new NullReferenceException ("SYMETRO not init, call init first");
				}
				return JalriZo;
			} 
			// No caller in SYMETRO uses this setter; Init assigns the backing field directly.
			set{ JalriZo = value; }
		}

		/// <summary>
		/// Check for sdk initialized.
		/// </summary>
		/// <value><c>true</c> if is initialized; otherwise, <c>false</c>.</value>
		public static bool isInitialized { 
			// This is also false when Init ran with an empty game code or secret, even though the
			// platform object then exists and the calls work.
			get{ return !String.IsNullOrEmpty (GameCode) && !String.IsNullOrEmpty (Secret) && JalriZo != null; } 
		}

		/// <summary>
		/// Init the SDK.
		/// </summary>
		/// <param name="gameCode">Game code.</param>
		/// <param name="secret">Secret.</param>
		/// <param name="webClientId">Web client identifier.</param>
		/// <param name="androidIapType">Android iap type.</param>
		/// <param name="androidPublicKey">Android public key.</param>
		public static void Init(String gameCode="", String secret="", String webClientId="", String channelId="", AndroidIapType androidIapType=AndroidIapType.GOOGLE, String androidPublicKey="")
		{
			// These are stored before the platform call, so a PayEvent created during init already
			// sees the game code.
			SYMETRO.GameCode = gameCode;
			SYMETRO.Secret = secret;
			// This line creates the GameObject and its platform component on first use, and throws
			// on unsupported platforms before anything is sent to the native side.
			JalriZo = WG.WGGameObject.JalriZo;
			JalriZo.Init(gameCode, secret, webClientId, channelId, androidIapType, androidPublicKey);
		}
		/// <summary>
		/// Login and display login view. If SDK is guess login mode, fir guest login, then display login view.
		/// </summary>
		/// <param name="backgroundImageName">Background image name.</param>
		/// <param name="callback">Login callback.</param>
		/// <param name="account">Account.</param>
		/// <param name="password">Password.</param>
		public static void Login(String backgroundImageName, Action<ILoginResponse> callback = null, String account="", String password="")
		{
			// The account and password default to empty strings; a null callback is passed through
			// unchanged.
			JalriZoImpl.Login(backgroundImageName, callback, account, password);
		}

        /// <summary>
        /// Logout
        /// </summary>
        public static void Logout()
        {
            JalriZoImpl.Logout();
        }

		/// <summary>
		/// Adds the widget which be add to last scene and show to all scenes. Widget include logo and servicaApps, and the can't input when SDK version is below 5.
		/// </summary>
		/// <param name="ratio">Ratio, factor, if 16 is screen width, the ratio if factor width.</param>
		/// <param name="gravity">Widget gravity.</param>
		/// <param name="trashGravity">Trash can gravity.</param>
		public static void AddWidget(int ratio=12, Gravity gravity = Gravity.LEFT_CENTER, TrashGravity trashGravity=TrashGravity.BOTTOM)
		{
			JalriZoImpl.AddWidget (ratio, gravity, trashGravity);
		}

		/// <summary>
		/// Removes the widget. Widget include logo and servicaApps, and the can't input when SDK version is below 5.
		/// </summary>
		public static void RemoveWidget()
		{
			JalriZoImpl.RemoveWidget ();
		}

		/// <summary>
		/// Account bind delegate
		/// </summary>
		/// <param name="bindAccountDelegate">Bind account completion action</param>
		public static void AddBindAccountDelegate(Action<IBindAccountResponse> bindAccountDelegate)
		{
			// Null is rejected here, although the other callback setters accept it.
			if (bindAccountDelegate == null) {
				throw new ArgumentException ("SYMETRO bind account delegate can't be null");
			}
			JalriZoImpl.AddBindAccountDelegate (bindAccountDelegate);
		}
		/// <summary>
		/// Log the event.
		/// </summary>
		/// <param name="appEvent">App event.</param>
		/// <param name="callback">Callback for log process.</param>
		public static void LogEvent(AppEvent appEvent, Action<IEventResponse> callback = null)
		{
			if (appEvent == null)
			{
				throw new ArgumentException("SYMETRO event can't be null");
			}
			JalriZoImpl.LogEvent (appEvent, callback);
		}

		/// <summary>
		/// Log the event with parameters.
		/// </summary>
		/// <param name="parameters">Parameters.</param>
		/// <param name="callback">Callback for log process.</param>
		public static void LogEvent(IDictionary<String, object> parameters, Action<IEventResponse> callback = null)
		{
			// An empty dictionary is rejected as well as null, although the message mentions only
			// null.
			if (parameters == null || parameters.Count == 0)
			{
                throw new ArgumentException("SYMETRO log event parameters can't be null");
			}
			JalriZoImpl.LogEvent (parameters, callback);
		}

		/// <summary>
		/// Set the share click callback.
		/// </summary>
		/// <param name="callback">Callback.</param>
		public static void SetShareClickCallback(Action<IResponse> callback)
		{
			JalriZoImpl.SetShareClickCallback (callback);
		}

		/// <summary>
		/// Set the before purchase callback.
		/// </summary>
		/// <param name="callback">Callback.</param>
		public static void SetBeforePurchaseCallback(Action<IPurchaseResponse> callback)
		{
			JalriZoImpl.SetBeforePurchaseCallback (callback);
		}

		/// <summary>
		/// Sets the purchase callback.
		/// 
		/// For Android: Async complete the purchase transaction.
		/// 
		/// For iOS: Nothing will do. All purchase are completed in the app.
		/// 
		/// </summary>
		/// <param name="callback">Callback.</param>
		public static void SetPurchaseCallback(Action<IPurchaseResponse> callback)
		{
			JalriZoImpl.SetPurchaseCallback (callback);
		}

		/// <summary>
		/// Request Purchases with general sku for everyone.
		/// </summary>
		/// <param name="serverCode">Server code.</param>
		/// <param name="roleId">Role id.</param>
		/// <param name="roleName">Role name.</param>
		/// <param name="skuId">Sku identifier.</param>
		/// <param name="billingType">Billing type.</param>
		public static void RequestPurchase(string serverCode, string roleId, string roleName, string skuId, SkuType billingType = SkuType.INAPP)
		{
			JalriZoImpl.RequestPurchase (serverCode, roleId, roleName, skuId, billingType);
		}

		/// <summary>
		/// Sets the guest login click callback.
		/// </summary>
		/// <param name="callback">Callback.</param>
		public static void SetGuestLoginClickCallback(Action<IGuestClickResponse> callback)
		{
			JalriZoImpl.SetGuestLoginClickCallback(callback);
		}

		/// <summary>
		/// Sets the gift clcick callback.
		/// </summary>
		/// <param name="callback">Callback.</param>
		public static void SetGiftClcickCallback(Action<IGiftClickResponse> callback)
		{
			// The public name keeps the misspelling "Clcick". Renaming it would break callers, so
			// it forwards to the correctly spelled method on the implementation.
			JalriZoImpl.SetGiftClickCallback(callback);
		}
		/// <summary>
		/// Share the specified message.
		/// </summary>
		/// <param name="message">Message.</param>
		public static void LineShareMessage(string message)
		{
			JalriZoImpl.LineShareMessage (message);
		}

		public static void LineSharePhoto(string image)
		{
			JalriZoImpl.LineSharePhoto (image);
		}

		/// <summary>
		/// Share the content: link, photo, video or media.
		/// </summary>
		/// <param name="content">Content.</param>
		/// <param name="callback">Callback.</param>
		public static void Share(ShareContent content, Action<IResponse> callback=null)
		{
			JalriZoImpl.Share (content, callback);
		}

		/// <summary>
		/// Share the link.
		/// </summary>
		/// <param name="url">URL.</param>
		/// <param name="callback">Callback.</param>
		public static void ShareLink(String url, Action<IResponse> callback=null)
		{
			JalriZoImpl.ShareLink (url, callback);
		}

		/// <summary>
		/// Share the media.
		/// </summary>
		/// <param name="callback">Callback.</param>
		/// <param name="mediaUris">Media URIS, photo or video uri.</param>
		public static void ShareMedia(Action<IResponse> callback, params string[] mediaUris)
		{
			// The callback comes first here so that the URIs can be a params array; the order is
			// swapped for the implementation. With no URIs given, an empty array is passed.
			JalriZoImpl.ShareMedia (mediaUris, callback);
		}

		/// <summary>
		/// Sets the interface orientation.
		/// </summary>
		/// <param name="orientation">Orientation.</param>
		public static void SetInterfaceOrientation(ScreenOrientation orientation)
		{
			JalriZoImpl.SetInterfaceOrientation (orientation);
		}

		/// <summary>
		/// Sets the home click callback.
		/// </summary>
		/// <param name="callback">Callback.</param>
		public static void SetHomeClickCallback(Action<IResponse> callback)
		{
			JalriZoImpl.SetHomeClickCallback (callback);
		}

		/// <summary>
		/// Sets the cafe click callback.
		/// </summary>
		/// <param name="callback">Callback.</param>
		public static void SetCafeClickCallback(Action<IResponse> callback)
		{
			JalriZoImpl.SetCafeClickCallback (callback);
		}

		/// <summary>
		/// Forex the purchase cache.
		/// </summary>
		/// <returns><c>true</c> on has purchase cache on client not on the server, otherwise <c>false</c>.</returns>
		public static bool HasPurchaseCache()
		{
			return JalriZoImpl.HasPurchaseCache ();
		}

		/// <summary>
		/// Set not full screen mode. Default is full screen mode. If set to enable then Before invoke Login so thwe webview will in half screen mode.
		/// </summary>
		/// <param name="enable">If set to <c> true </c> enable.</param>
		public static void SetHalfEnable(bool enable)
		{
			JalriZoImpl.SetHalfEnable (enable);
		}
	}
}
