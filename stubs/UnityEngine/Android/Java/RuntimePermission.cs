// Fake Java classes of the Android device stand-in (see README.md): the game's permission helper
// jp.brarovik.app. checkPermission hands back a request for one Android permission; the request
// tells its OnFinishedListener, with itself, once the user has answered. The user's answer is the
// device's: a permission is granted only when a test's own call has put it in Granted.
using System.Collections.Generic;
using com.unity3d.player;

namespace jp.brarovik.app
{
    public class RuntimePermissionManager
    {
        /// <summary>The permissions the user grants.</summary>
        public static readonly HashSet<string> Granted = new HashSet<string>();

        public RuntimePermissionRequest checkPermission(UnityPlayerActivity activity, string permission)
        {
            return new RuntimePermissionRequest(Granted.Contains(permission));
        }
    }

    public class RuntimePermissionRequest
    {
        public interface OnFinishedListener
        {
            void onFinished(RuntimePermissionRequest request);
        }

        readonly bool granted;

        internal RuntimePermissionRequest(bool granted)
        {
            this.granted = granted;
        }

        public void setOnFinishedListener(OnFinishedListener listener)
        {
            listener.onFinished(this);
        }

        public bool isGranted() => granted;
    }
}
