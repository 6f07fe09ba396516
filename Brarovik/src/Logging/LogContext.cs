using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace Brarovik.Logging
{
    /// <summary>
    /// Context objects that holds parameters and log handlers.
    /// </summary>
    public partial class LogContext
    {
        private string m_Tag;

        private LogContext m_Parent;
        private List<ILogHandler> m_LogHandlers;

        private Dictionary<string, object> m_Params;
        /// <summary>
        /// Searched after m_Params during capture, so a permanent key hides a temporary one with
        /// the same name in the same context.
        /// </summary>
        private Dictionary<string, object> m_TempParams; // temporary

        /// <summary>
        /// Reused for every message so that no allocation happens per log; its contents are only
        /// valid until the next message is processed.
        /// </summary>
        private Params m_FinalParams = new Params();

        [SuppressMessage("Usage", "CC0091:Use static method")]
        public LogContext(LogContext parent, string tag, LogLevel level, LogForwardMode forwardMode)
        {
            m_Parent = parent;
            m_Tag = tag;
            Level = level;
            ForwardMode = forwardMode;

            m_LogHandlers = new List<ILogHandler>();
            m_Params = new Dictionary<string, object>();
            m_TempParams = new Dictionary<string, object>();
        }

        internal LogContext Parent => m_Parent;

        internal Dictionary<string, object> Params => m_Params;

        internal Dictionary<string, object> TempParams => m_TempParams;

        /// <summary>
        /// Gets or sets minimum log level for this instance.
        /// </summary>
        public LogLevel Level { get; set; }

        /// <summary>
        /// Gets or sets how log should be forwarded to parent.
        /// </summary>
        public LogForwardMode ForwardMode { get; set; }

        /// <summary>
        /// Compiled away unless BRAROVIK_LOG or BRAROVIK_LOG_PARAM is defined.
        /// </summary>
        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_PARAM")]
        public void AddParam(string key, object obj)
        {
            m_Params[key] = obj;
        }

        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_PARAM")]
        public void AddParamOnce(string key, object obj)
        {
            m_TempParams[key] = obj;
        }

        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_PARAM")]
        public void RemoveParam(string key)
        {
            m_Params.Remove(key);
            m_TempParams.Remove(key);
        }
    }
}
