/*
 * Sends formatted logs to the Unity console, choosing error, warning or plain output by level.
 */
namespace Brarovik.Logging
{
    /// <summary>
    /// Writes log to Unity Console.
    /// </summary>
    public class UnityDebugLogWriter : ILogWriter
    {
        void ILogWriter.Write(LogLevel level, string log)
        {
            // Lower enum values count as more severe: levels up to Error log as errors, and those
            // up to Warning log as warnings.
            if (level <= LogLevel.Error)
            {
                UnityEngine.Debug.LogError(log);
            }
            else if (level <= LogLevel.Warning)
            {
                UnityEngine.Debug.LogWarning(log);
            }
            else
            {
                UnityEngine.Debug.Log(log);
            }
        }
    }
}
