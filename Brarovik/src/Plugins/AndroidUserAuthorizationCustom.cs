/*
 * Android implementation of IUserAuthorization that asks for a runtime permission through Java
 * classes reached over Unity's JNI bridge. The constructor caches the Java method handles;
 * CheckPermission maps the enum to an Android permission string, starts a request object and
 * attaches a listener whose onFinished reads the grant result and queues the callback through
 * PluginCallbackManager.
 */
using System;
using UnityEngine;

namespace Brarovik.Plugins
{
    public class AndroidUserAuthorizationCustom : IUserAuthorization
    {
        private CachedJavaObject mRuntimePermissionManager;
        private CachedJava.IJavaMethod<AndroidJavaObject> mCheckPermission;
        private CachedJava.IJavaMethod mRequestPermission;
        private CachedJava.IJavaMethod mCancelRequest;
        private CachedJava.IJavaMethod mOpenSettings;
        private CachedJava.IJavaMethod<bool> mReqNeedExplanation;
        private CachedJava.IJavaMethod mReqAddListener;
        /// <summary>
        /// Static so the nested RequestFinishedListener can reach it; each new instance replaces it
        /// with a fresh handle.
        /// </summary>
        private static CachedJava.IJavaMethod<bool> mReqIsGranted;

        public AndroidUserAuthorizationCustom()
        {
            this.mRuntimePermissionManager = new CachedJavaObject("jp.brarovik.app.RuntimePermissionManager");
            this.mCheckPermission = mRuntimePermissionManager.CreateMethodCache<AndroidJavaObject>("checkPermission", new System.Type[] {typeof(AndroidJavaObject), typeof(string) });
            using (CachedJavaClassObject cachedClass = new CachedJavaClassObject("jp.brarovik.app.RuntimePermissionRequest") )
            {
                this.mReqAddListener = cachedClass.CreateMethodCache("setOnFinishedListener", new Type[] { typeof(AndroidJavaObject) });
                mReqIsGranted = cachedClass.CreateMethodCache<bool>("isGranted", new Type[] { });
            }
        }
        private string GetPermissionString(UserAuthType type)
        {
            switch (type)
            {
                case UserAuthType.WriteExternalStrage:
                    return "android.permission.WRITE_EXTERNAL_STORAGE";
                case UserAuthType.ReadExternalStrage:
                    return "android.permission.READ_EXTERNAL_STORAGE";
                case UserAuthType.Camera:
                    return "android.permission.CAMERA";
                case UserAuthType.Location:
                    return "android.permission.ACCESS_FINE_LOCATION";
                case UserAuthType.LocationCoarse:
                    return "android.permission.ACCESS_COARSE_LOCATION";
            }
            // Unmapped types give an empty string, which CheckPermission treats as granted.
            return string.Empty;
        }
        public void CheckPermission(UserAuthType type, Action<bool> complete, Action<UserAuthExplainResult> explain)
        {
            CheckPermission(GetPermissionString(type), complete, explain);
        }
        public void CheckPermission(string permission, Action<bool> complete, Action<UserAuthExplainResult> explain)
        {
            // An empty or null permission completes with true at once, without any Java call.
            if (string.IsNullOrEmpty(permission))
            {
                complete(true);
                return;
            }
            var reqObj = (CachedJavaObject)mCheckPermission.Call(mRuntimePermissionManager, AndroidUtility.Activity, permission);
            // This replaces any earlier handler on NativeReceiver and calls complete only when the
            // reported value is non-null; together with the listener below, complete has two
            // routes by which it can run.
            Singleton<NativeReceiver>.I.OnCheckReadPhotoLibraryAction = ((bool? success) => { if (success.HasValue)   { complete(success.Value); } });
            mReqAddListener.Call(reqObj, new RequestFinishedListener(complete));

        }

        public void OpenSettings()
        {

        }
        public void OnPause()
        {

        }
        public void OnResume()
        {

        }
        class RequestFinishedListener : AndroidJavaProxy
        {
            private Action<bool> mCompleteCallback;
            /// <summary>
            /// The base string names the Java listener interface this proxy implements; Unity
            /// routes Java calls to C# methods of the same name, so onFinished must keep that exact
            /// spelling even though it is private.
            /// </summary>
            public RequestFinishedListener(Action<bool> complete) : base("jp.brarovik.app.RuntimePermissionRequest$OnFinishedListener")
            {
                mCompleteCallback = complete;
            }
            private void onFinished(AndroidJavaObject request)
            {
                bool result = mReqIsGranted.Call(request);
                PluginCallbackManager.AddCallback(() => mCompleteCallback(result));
            }
        }
    }
}
