/*
 * Formats a log as "[Level:Tag] message", then one "key = value" line for each captured parameter
 * and, if enabled, the current stack trace.
 */
using System;
using System.Text;

namespace Brarovik.Logging
{
    /// <summary>
    /// Produce log in plain-text format.
    /// </summary>
    public class PlainTextLogFormatter : ILogFormatter
    {
        private readonly bool m_IncludeCallStack;
        private readonly StringBuilder m_Builder = new StringBuilder();

        /// <param name="includeCallStack">When <c>true</c>, call stack is appended to every log.</param>
        public PlainTextLogFormatter(bool includeCallStack = false)
        {
            m_IncludeCallStack = includeCallStack;
        }

        string ILogFormatter.Format(LogContext context, string tag, LogLevel level, string log, Params prms)
        {
            // Every call shares one StringBuilder, so locking on the instance keeps concurrent
            // calls from mixing their text in it.
            lock (this)
            {
                // Setting Length to zero empties the text left from the previous call without
                // allocating a new builder.
                m_Builder.Length = 0;

                // Log level
                m_Builder.Append("[");
                m_Builder.Append(level);

                // Log tag
                if (!string.IsNullOrEmpty(tag))
                {
                    // The colon and tag are written only for a non-empty tag, so Warning with tag
                    // Net gives "[Warning:Net]" and with no tag gives "[Warning]".
                    m_Builder.Append(":");
                    m_Builder.Append(tag);
                }

                m_Builder.Append("] ");

                // Log
                m_Builder.Append(log);

                // Log parameters
                if (prms.Count > 0)
                {
                    m_Builder.Append("\n");

                    // Keys come in the order that Params.Capture stored them, and each value is
                    // looked up by its key name.
                    for (int i = 0, l = prms.Count; i < l; i++)
                    {
                        var key = prms[i];
                        m_Builder.Append(key);
                        m_Builder.Append(" = ");
                        m_Builder.Append(prms[key]);
                        m_Builder.Append("\n");
                    }
                }

                // Call stack
                if (m_IncludeCallStack)
                {
                    m_Builder.Append("\n----\n");
                    // Environment.StackTrace is read here, so it also lists the formatter's own
                    // frames above the caller's.
                    m_Builder.Append(Environment.StackTrace);
                }

                return m_Builder.ToString();
            }
        }
    }
}
