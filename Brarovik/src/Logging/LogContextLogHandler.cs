namespace Brarovik.Logging
{
    public partial class LogContext
    {
        public void AddHandler(ILogHandler handler)
        {
            // Duplicates are allowed; a handler added twice receives every message twice.
            m_LogHandlers.Add(handler);
        }

        public void RemoveHandler(ILogHandler handler)
        {
            m_LogHandlers.Remove(handler);
        }

        public void ClearHandlers()
        {
            m_LogHandlers.Clear();
        }

        /// <summary>
        /// Create a child context of this instance.
        /// </summary>
        /// <param name="tag">The tag name of the new instance.</param>
        /// <param name="forwardMode">Configure how the log should be forwarded to this instance's ancestors.</param>
        /// <returns>New <c>LogContext</c> instance.</returns>
        public LogContext CreateContext(string tag, LogForwardMode forwardMode = LogForwardMode.Mixed)
        {
            // Children start at LogLevel.All, so a new context passes every message on to its
            // handlers and parents until its Level is set.
            return new LogContext(this, tag, LogLevel.All, forwardMode);
        }
    }
}
