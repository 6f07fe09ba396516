/*
 * Permission checking for the app: UserAuthorizationManager lazily creates the Android
 * implementation on first use and forwards calls to it, while UserAuthExplainResult wraps a
 * request and a cancel action so that at most one of them runs.
 */
using System;
namespace Brarovik.Plugins
{

    public class UserAuthExplainResult
    {
        Action mRequestAction;
        Action mCancelAction;
        bool isEnd = false;

        public UserAuthExplainResult(Action request, Action cancel)
        {
            mRequestAction = request;
            mCancelAction = cancel;
        }
        public void Cancel()
        {
            // isEnd makes the object one-shot: after Request, a later Cancel returns without
            // running anything, and the reverse.
            if(isEnd) { return; }
            isEnd = true;
            mCancelAction();
        }
        public void Request()
        {
            if (isEnd) { return; }
            isEnd = true;
            mRequestAction();
        }
    }

    public static class UserAuthorizationManager
    {
        private static IUserAuthorization mPlatformUserAuth;

        private static void Initialize()
        {
            if (null == mPlatformUserAuth)
            {
                Create();
            }

            // Pause and resume are hooked only when this call initializes PluginCallbackManager
            // itself; if it was already valid, OnPause and OnResume are not subscribed here.
            if (!PluginCallbackManager.IsValid())
            {
                PluginCallbackManager.Initialize();
                PluginCallbackManager.I.OnPause += OnPause;
                PluginCallbackManager.I.OnResume += OnResume;
            }
        }

        private static void Create()
        {
            mPlatformUserAuth = new AndroidUserAuthorizationCustom();
        }

        private static void OnPause()
        {
            if (null != mPlatformUserAuth)
            {
                mPlatformUserAuth.OnPause();
            }
        }

        private static void OnResume()
        {
            if (null != mPlatformUserAuth)
            {
                mPlatformUserAuth.OnResume();
            }
        }

        public static void CheckPermission(UserAuthType type, Action<bool> complete, Action<UserAuthExplainResult> explain)
        {
            Initialize();

            if (null != mPlatformUserAuth)
            {
                mPlatformUserAuth.CheckPermission(type, complete, explain);
            }
        }

        public static void OpenSettings()
        {
            Initialize();

            if (null != mPlatformUserAuth)
            {
                mPlatformUserAuth.OpenSettings();
            }
        }
    }
}
