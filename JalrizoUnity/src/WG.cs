/*
 * Links the managed SDK to the platform layer through one Unity GameObject named "JalriZo". On
 * first access of WGGameObject, WG creates that object and adds a platform-specific component that
 * holds a matching IJalriZoImplementation; SYMETRO.Init takes its implementation from here. The
 * public OnSYMETRO methods receive string messages, log them, wrap most in a JsonContainer and
 * pass them to that implementation. The object and component are cached in static fields, so later
 * calls reuse them.
 */
using System;
using UnityEngine;

namespace Jalrizo.Unity
{
	class JalriZoGameObject : MonoBehaviour, ISDKCallbackHandler
	{
		internal IJalriZoImplementation JalriZo{ get; set; }
		public void Awake(){
			// Keeps the object alive across scene loads, so the static references cached in WG
			// stay valid after a scene change.
			DontDestroyOnLoad (this);
		}

		public void OnSYMETROLoginComplete(String message)
		{
			Debug.Log ("OnSYMETROLoginComplete message: " + message);
			JalriZo.OnLoginComplete (new JsonContainer(message));
		}

		public void OnSYMETROLogOutComplete(String message)
		{
			Debug.Log ("OnSYMETROLogoutComplete message: " + message);
			// Logout is the only callback here whose message is only logged and never parsed.
			JalriZo.OnLogOutComplete ();
		}

		public void OnSYMETROBindAccountComplete(String message)
		{
			Debug.Log ("OnSYMETROBindAccountComplete response: " + message);
			JalriZo.OnBindAccountComplete (new JsonContainer (message));
		}

		public void OnSYMETROLogEventComplete(String message)
		{
			Debug.Log ("OnSYMETROLogEventComplete message: " + message);
			JalriZo.OnLogEventComplete (new JsonContainer(message));
		}

		public void OnSYMETROSimpleCallback(String message)
		{
			Debug.Log ("OnSYMETROSimpleCallback message: " + message);
			JalriZo.OnSimpleCallback (new JsonContainer (message));
		}

		public void OnSYMETROBeforePurchaseCallback(String message)
		{
			Debug.Log ("OnSYMETROBeforePurchaseCallback message: " + message);
			JalriZo.OnBeforePurchaseCallback (new JsonContainer (message));
		}

		public void OnSYMETROPurchaseCallback(String message)
		{
			Debug.Log ("OnSYMETROPurchaseCallback message: " + message);
			JalriZo.OnPurchaseCallback (new JsonContainer (message));
		}

		public void OnSYMETROGuestCallback(String message)
		{
			Debug.Log ("OnSYMETROGuestCallback message: " + message);
			JalriZo.OnGuestCallback (new JsonContainer (message));
		}

		public void OnSYMETROGiftCallback(String message)
		{
			Debug.Log ("OnSYMETROGiftCallback message: " + message);
			JalriZo.OnGiftCallback (new JsonContainer (message));
		}
	}

	/// <summary>
	/// Empty subclasses; WG adds one of them depending on the platform.
	/// </summary>
	class IOSGameObject : JalriZoGameObject
	{}

	class AndroidGameObject : JalriZoGameObject
	{}

	class EditorGameObject : JalriZoGameObject
	{}

    class WG
    {
		const String GameObjectName = "JalriZo";
		static GameObject gameObj;
		static JalriZoGameObject wgGameObject;
		static GameObject GameObj{
			get {
				// Unity's overloaded == treats a destroyed GameObject as null, so a destroyed
				// object is replaced by a new one here.
				if (gameObj == null) {
					gameObj = new GameObject (GameObjectName);
				}
				return gameObj;
			}
		}

		internal static JalriZoGameObject WGGameObject{
			get{ 
				// The component and its implementation are created together, once; later calls
				// return the cached component, so every caller shares one implementation instance.
				if (wgGameObject == null) {
					var gObj = GameObj;
					if (Application.platform == RuntimePlatform.IPhonePlayer) {
						wgGameObject = gObj.AddComponent<IOSGameObject>();
						wgGameObject.JalriZo = new IOSJalriZo ();
					} else if (Application.platform == RuntimePlatform.Android) {
						wgGameObject = gObj.AddComponent<AndroidGameObject>();
						wgGameObject.JalriZo = new AndroidJalriZo ();
					} else if (Application.platform == RuntimePlatform.OSXEditor || Application.platform ==  RuntimePlatform.WindowsEditor) {
						wgGameObject = gObj.AddComponent<EditorGameObject>();
						wgGameObject.JalriZo = new EditorJalriZo ();
					} else {
						// Standalone and other players end here, so SYMETRO.Init throws on them as
						// well.
						throw new NullReferenceException ("SYMETRO not support this platform");
					}
				}
				return wgGameObject; 
			}
		}
    }
}
