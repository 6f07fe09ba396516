// Stand-in for UnityEngine.Application, Time and RuntimePlatform (Unity engine stand-in, see
// README.md). The platform is chosen by the host; the data folders lie beside the program.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        /// <summary>The platform the game runs on; the host chooses it (a Linux player by default).</summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

        public static string dataPath => Path.Combine(AppContext.BaseDirectory, "Data");

        public static string streamingAssetsPath => dataPath + "/StreamingAssets";

        public static string temporaryCachePath => Path.Combine(AppContext.BaseDirectory, "Cache");

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            logMessageReceived?.Invoke(condition, stackTrace, type);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }

        public static float deltaTime { get; internal set; }

        public static int frameCount { get; internal set; }
    }
}
