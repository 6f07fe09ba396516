/*
 * Outputs a message already formatted, together with its level.
 */
namespace Brarovik.Logging
{
    public interface ILogWriter
    {
        void Write(LogLevel level, string log);
    }
}
