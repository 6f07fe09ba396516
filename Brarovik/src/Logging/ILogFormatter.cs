/*
 * Turns a message, its context, tag, level and params into text.
 */
namespace Brarovik.Logging
{
    public interface ILogFormatter
    {
        string Format(LogContext context, string tag, LogLevel level, string log, Params prms);
    }
}
