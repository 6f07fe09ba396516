/*
 * Pairs a formatter with a writer, so each log handed to HandleLog is turned into one string and
 * passed, with its level, to the writer.
 */
namespace Brarovik.Logging
{
    public class LogHandler : ILogHandler
    {
        private ILogFormatter m_Formatter;
        private ILogWriter m_Writer;

        public LogHandler(ILogFormatter formatter, ILogWriter writer)
        {
            Level = LogLevel.All;

            m_Formatter = formatter;
            m_Writer = writer;
        }

        public LogLevel Level { get; set; }

        public void HandleLog(LogContext context, string tag, LogLevel level, string log, Params prms)
        {
            m_Writer.Write(level, m_Formatter.Format(context, tag, level, log, prms));
        }
    }
}
