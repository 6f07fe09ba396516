using System;

namespace Brarovik.Plugins
{
    /// <summary>
    /// The platform side of UserAuthorizationManager.
    /// </summary>
    public interface IUserAuthorization
    {
        void CheckPermission(UserAuthType type, Action<bool> complete, Action<UserAuthExplainResult> explain);
        void OpenSettings();
        void OnPause();
        void OnResume();
    }
}
