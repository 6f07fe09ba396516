using System;
using BestHTTP;

namespace Brarovik.Net
{
    /// <summary>
    /// One call of the game server: each api's constructor sets method, path, request and flags;
    /// the caller sets the callbacks and hands it to the game's network manager.
    /// </summary>
    public class Api<TReq, TRes, TErr> where TReq : Model where TRes : Model, new()
    {
        public HTTPMethods Method { get; set; }

        public string Path { get; set; }

        public TReq Param { get; set; }

        public bool authorize;
        public bool checkAssetBundleManifest;
        public bool ignoreVerify;
        public bool ignoreError;

        public Action onBeforeSend;
        public Action<TRes> onSuccess;
        public Action onComplete;
    }
}
