// Fake Java classes of the Android device stand-in (see README.md): Unity's player and its
// activity. UnitySendMessage delivers to a GameObject by name on the main thread, at the next
// frame, as Unity's native side does.
using UnityEngine;

namespace com.unity3d.player
{
    public static class UnityPlayer
    {
        public static UnityPlayerActivity currentActivity = new UnityPlayerActivity();

        public static void UnitySendMessage(string gameObjectName, string methodName, string message)
        {
            Host.Post(() =>
            {
                var target = GameObject.Find(gameObjectName);
                if (target == null)
                {
                    Debug.Log("SendMessage: object " + gameObjectName + " not found!");
                    return;
                }
                target.SendMessage(methodName, message);
            });
        }
    }

    public class UnityPlayerActivity
    {
        public void runOnUiThread(AndroidJavaRunnable action)
        {
            action();
        }
    }
}
