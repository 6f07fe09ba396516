/*
 * Takes messages from a context, at levels admitted by Level.
 */
namespace Brarovik.Logging
{
    public interface ILogHandler
    {
        LogLevel Level { get; }

        void HandleLog(LogContext context, string tag, LogLevel level, string log, Params prms);
    }
}
