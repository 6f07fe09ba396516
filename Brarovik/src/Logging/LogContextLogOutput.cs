/*
 * Turns each leveled log call into a walk up the chain of parent contexts, handing the message
 * text and captured parameters to every handler that admits its level. The public Fatal, Error,
 * Warning, Info, Debug and Trace overloads wrap the format string, up to three typed arguments and
 * an optional trail into a LogArgs value of matching arity, then pass it to the ProcessLog
 * overload of the same arity. Each ProcessLog holds the lock on Log.Root for the whole walk,
 * because this context's m_FinalParams is refilled per visited context and the once-params of the
 * chain are cleared at the end. In each visited context the steps run in a fixed order: the
 * context level check, then the handler level checks, at most one parameter capture, one HandleLog
 * per accepting handler, and last a forward decision from ForwardMode.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace Brarovik.Logging
{
    public partial class LogContext
    {
        /// <summary>
        /// Calls to this method and to every other log method are removed at compile time unless
        /// one of the listed symbols is defined. Arguments are then not evaluated either, so they
        /// must not have side effects that the caller relies on.
        /// </summary>
        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_FATAL")]
        [Conditional("BRAROVIK_LOG_FATAL_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_ERROR_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Fatal(string fmt)
        {
            // The non-generic LogArgs carries only the format, so this call binds to the
            // non-generic ProcessLog. LogLevel.Fatal is the value every context and handler Level
            // is compared against.
            ProcessLog(LogLevel.Fatal, new LogArgs { Format = fmt });
        }

        /// <summary>
        /// Several Conditional attributes act as alternatives: the call survives when any one
        /// listed symbol is defined. The check is made where the call is compiled, so the symbol
        /// must be defined in the caller's build, not in the build of LogContext.
        /// </summary>
        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_FATAL")]
        [Conditional("BRAROVIK_LOG_FATAL_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_ERROR_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Fatal<T0>(string fmt, T0 arg0)
        {
            // Type inference on the LogArgs<T0> argument selects ProcessLog<T0>, so the number of
            // arguments decides which overload runs.
            ProcessLog(LogLevel.Fatal, new LogArgs<T0> { Format = fmt, Arg0 = arg0 });
        }

        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_FATAL")]
        [Conditional("BRAROVIK_LOG_FATAL_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_ERROR_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Fatal<T0, T1>(string fmt, T0 arg0, T1 arg1)
        {
            ProcessLog(LogLevel.Fatal, new LogArgs<T0, T1> { Format = fmt, Arg0 = arg0, Arg1 = arg1 });
        }

        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_FATAL")]
        [Conditional("BRAROVIK_LOG_FATAL_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_ERROR_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Fatal<T0, T1, T2>(string fmt, T0 arg0, T1 arg1, T2 arg2)
        {
            ProcessLog(LogLevel.Fatal, new LogArgs<T0, T1, T2> { Format = fmt, Arg0 = arg0, Arg1 = arg1, Arg2 = arg2 });
        }

        /// <summary>
        /// C# prefers the plain three-argument overload when exactly three values follow fmt, so
        /// this overload is reached only with four or more values or an explicit object array.
        /// Fatal(fmt, 1, 2, 3, 4, 5) puts 1, 2 and 3 in Arg0 to Arg2 and boxes 4 and 5 into a
        /// two-element Trail.
        /// </summary>
        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_FATAL")]
        [Conditional("BRAROVIK_LOG_FATAL_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_ERROR_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Fatal<T0, T1, T2>(string fmt, T0 arg0, T1 arg1, T2 arg2, params object[] trail)
        {
            // The trail still goes through the three-argument ProcessLog, so filtering and capture
            // are the same as without a trail; only Trail is set in addition.
            ProcessLog(LogLevel.Fatal, new LogArgs<T0, T1, T2> { Format = fmt, Arg0 = arg0, Arg1 = arg1, Arg2 = arg2, Trail = trail });
        }


        /// <summary>
        /// Defining any symbol at Error or a more verbose level keeps Error calls; the Fatal-only
        /// symbols drop them.
        /// </summary>
        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_ERROR")]
        [Conditional("BRAROVIK_LOG_ERROR_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Error(string fmt)
        {
            // Error differs from Fatal in two ways only: the level handed to ProcessLog and the
            // set of compile symbols that keep the call.
            ProcessLog(LogLevel.Error, new LogArgs { Format = fmt });
        }

        /// <summary>
        /// BRAROVIK_LOG_ERROR keeps only Error calls. Fatal calls need BRAROVIK_LOG_FATAL,
        /// BRAROVIK_LOG or one of the _OR_HIGHER symbols.
        /// </summary>
        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_ERROR")]
        [Conditional("BRAROVIK_LOG_ERROR_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Error<T0>(string fmt, T0 arg0)
        {
            // A call that is compiled in always evaluates its arguments, builds LogArgs and takes
            // the lock, even when every context rejects Error; the runtime level check does not
            // avoid that cost.
            ProcessLog(LogLevel.Error, new LogArgs<T0> { Format = fmt, Arg0 = arg0 });
        }

        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_ERROR")]
        [Conditional("BRAROVIK_LOG_ERROR_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Error<T0, T1>(string fmt, T0 arg0, T1 arg1)
        {
            ProcessLog(LogLevel.Error, new LogArgs<T0, T1> { Format = fmt, Arg0 = arg0, Arg1 = arg1 });
        }

        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_ERROR")]
        [Conditional("BRAROVIK_LOG_ERROR_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Error<T0, T1, T2>(string fmt, T0 arg0, T1 arg1, T2 arg2)
        {
            ProcessLog(LogLevel.Error, new LogArgs<T0, T1, T2> { Format = fmt, Arg0 = arg0, Arg1 = arg1, Arg2 = arg2 });
        }

        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_ERROR")]
        [Conditional("BRAROVIK_LOG_ERROR_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Error<T0, T1, T2>(string fmt, T0 arg0, T1 arg1, T2 arg2, params object[] trail)
        {
            // Error(fmt, a, b, c) with exactly three values binds to the overload above, which
            // never assigns Trail.
            ProcessLog(LogLevel.Error, new LogArgs<T0, T1, T2> { Format = fmt, Arg0 = arg0, Arg1 = arg1, Arg2 = arg2, Trail = trail });
        }


        /// <summary>
        /// Example: a build defining only BRAROVIK_LOG_WARNING keeps Warning calls and drops Fatal,
        /// Error, Info, Debug and Trace calls. A build defining BRAROVIK_LOG_WARNING_OR_HIGHER
        /// keeps Fatal, Error and Warning calls.
        /// </summary>
        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_WARNING")]
        [Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Warning(string fmt)
        {
            // Keeping a call at compile time does not make it reach any handler. The runtime Level
            // checks in ProcessLog still decide that, so compile symbols can only narrow what is
            // checked.
            ProcessLog(LogLevel.Warning, new LogArgs { Format = fmt });
        }

        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_WARNING")]
        [Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Warning<T0>(string fmt, T0 arg0)
        {
            ProcessLog(LogLevel.Warning, new LogArgs<T0> { Format = fmt, Arg0 = arg0 });
        }

        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_WARNING")]
        [Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Warning<T0, T1>(string fmt, T0 arg0, T1 arg1)
        {
            ProcessLog(LogLevel.Warning, new LogArgs<T0, T1> { Format = fmt, Arg0 = arg0, Arg1 = arg1 });
        }

        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_WARNING")]
        [Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Warning<T0, T1, T2>(string fmt, T0 arg0, T1 arg1, T2 arg2)
        {
            ProcessLog(LogLevel.Warning, new LogArgs<T0, T1, T2> { Format = fmt, Arg0 = arg0, Arg1 = arg1, Arg2 = arg2 });
        }

        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_WARNING")]
        [Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Warning<T0, T1, T2>(string fmt, T0 arg0, T1 arg1, T2 arg2, params object[] trail)
        {
            ProcessLog(LogLevel.Warning, new LogArgs<T0, T1, T2> { Format = fmt, Arg0 = arg0, Arg1 = arg1, Arg2 = arg2, Trail = trail });
        }

        /// <summary>
        /// Info is kept by BRAROVIK_LOG, BRAROVIK_LOG_INFO and the Info, Debug and Trace _OR_HIGHER
        /// symbols. A build with only BRAROVIK_LOG_WARNING_OR_HIGHER drops it.
        /// </summary>
        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_INFO")]
        [Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Info(string fmt)
        {
            ProcessLog(LogLevel.Info, new LogArgs { Format = fmt });
        }

        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_INFO")]
        [Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Info<T0>(string fmt, T0 arg0)
        {
            ProcessLog(LogLevel.Info, new LogArgs<T0> { Format = fmt, Arg0 = arg0 });
        }

        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_INFO")]
        [Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Info<T0, T1>(string fmt, T0 arg0, T1 arg1)
        {
            ProcessLog(LogLevel.Info, new LogArgs<T0, T1> { Format = fmt, Arg0 = arg0, Arg1 = arg1 });
        }

        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_INFO")]
        [Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Info<T0, T1, T2>(string fmt, T0 arg0, T1 arg1, T2 arg2)
        {
            ProcessLog(LogLevel.Info, new LogArgs<T0, T1, T2> { Format = fmt, Arg0 = arg0, Arg1 = arg1, Arg2 = arg2 });
        }

        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_INFO")]
        [Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Info<T0, T1, T2>(string fmt, T0 arg0, T1 arg1, T2 arg2, params object[] trail)
        {
            ProcessLog(LogLevel.Info, new LogArgs<T0, T1, T2> { Format = fmt, Arg0 = arg0, Arg1 = arg1, Arg2 = arg2, Trail = trail });
        }


        /// <summary>
        /// BRAROVIK_LOG_DEBUG_OR_HIGHER keeps Debug and every level listed above it, but it drops
        /// Trace, which does not list that symbol.
        /// </summary>
        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_DEBUG")]
        [Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Debug(string fmt)
        {
            ProcessLog(LogLevel.Debug, new LogArgs { Format = fmt });
        }

        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_DEBUG")]
        [Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Debug<T0>(string fmt, T0 arg0)
        {
            ProcessLog(LogLevel.Debug, new LogArgs<T0> { Format = fmt, Arg0 = arg0 });
        }

        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_DEBUG")]
        [Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Debug<T0, T1>(string fmt, T0 arg0, T1 arg1)
        {
            ProcessLog(LogLevel.Debug, new LogArgs<T0, T1> { Format = fmt, Arg0 = arg0, Arg1 = arg1 });
        }

        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_DEBUG")]
        [Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Debug<T0, T1, T2>(string fmt, T0 arg0, T1 arg1, T2 arg2)
        {
            ProcessLog(LogLevel.Debug, new LogArgs<T0, T1, T2> { Format = fmt, Arg0 = arg0, Arg1 = arg1, Arg2 = arg2 });
        }

        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_DEBUG")]
        [Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Debug<T0, T1, T2>(string fmt, T0 arg0, T1 arg1, T2 arg2, params object[] trail)
        {
            ProcessLog(LogLevel.Debug, new LogArgs<T0, T1, T2> { Format = fmt, Arg0 = arg0, Arg1 = arg1, Arg2 = arg2, Trail = trail });
        }


        /// <summary>
        /// Only the BRAROVIK_LOG, BRAROVIK_LOG_TRACE and BRAROVIK_LOG_TRACE_OR_HIGHER symbols keep
        /// Trace calls, so Trace is the first level to vanish from a build.
        /// </summary>
        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_TRACE")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Trace(string fmt)
        {
            // With only BRAROVIK_LOG_TRACE defined, Trace is the only level whose calls survive.
            // AddParam and AddParamOnce calls are dropped in that build too, because they need
            // BRAROVIK_LOG or BRAROVIK_LOG_PARAM.
            ProcessLog(LogLevel.Trace, new LogArgs { Format = fmt });
        }

        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_TRACE")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Trace<T0>(string fmt, T0 arg0)
        {
            ProcessLog(LogLevel.Trace, new LogArgs<T0> { Format = fmt, Arg0 = arg0 });
        }

        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_TRACE")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Trace<T0, T1>(string fmt, T0 arg0, T1 arg1)
        {
            ProcessLog(LogLevel.Trace, new LogArgs<T0, T1> { Format = fmt, Arg0 = arg0, Arg1 = arg1 });
        }

        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_TRACE")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Trace<T0, T1, T2>(string fmt, T0 arg0, T1 arg1, T2 arg2)
        {
            ProcessLog(LogLevel.Trace, new LogArgs<T0, T1, T2> { Format = fmt, Arg0 = arg0, Arg1 = arg1, Arg2 = arg2 });
        }

        [Conditional("BRAROVIK_LOG")]
        [Conditional("BRAROVIK_LOG_TRACE")]
        [Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public void Trace<T0, T1, T2>(string fmt, T0 arg0, T1 arg1, T2 arg2, params object[] trail)
        {
            ProcessLog(LogLevel.Trace, new LogArgs<T0, T1, T2> { Format = fmt, Arg0 = arg0, Arg1 = arg1, Arg2 = arg2, Trail = trail });
        }


        /// <summary>
        /// Reports no outcome to the caller. A message that no handler accepts is dropped silently,
        /// but the once-params of this context and of all its ancestors are still cleared.
        /// </summary>
        private void ProcessLog(LogLevel level, LogArgs log)
        {
            // One shared lock for every context is needed because m_FinalParams and the handler
            // lists are reused without copying; two threads formatting at once would overwrite
            // each other's captured parameters.
            lock (Log.Root)
            {
                // The walk starts at the logging context itself, so its own Level and handlers are
                // checked before any parent's.
                var context = this;
                // The loop ends at a null parent, at a rejecting context that does not forward
                // All, or at an admitting context whose ForwardMode is None. Example: a child with
                // ForwardMode All rejects the level, its parent admits it and has ForwardMode
                // None, and a root sits above; the child is skipped, the parent's handlers run,
                // and the root is never visited.
                while (context != null)
                {
                    // A context whose level is below the message's level drops the message here,
                    // unless it forwards everything, in which case it is skipped and the parent is
                    // tried.
                    if (context.Level < level)
                    {
                        // Because every mode other than All ends the walk here, ancestors whose
                        // Level would admit the message never see it.
                        if (context.ForwardMode == LogForwardMode.All)
                        {
                            // The handlers of a skipped context are not consulted at all, even
                            // those whose own Level would accept the message, and its parameters
                            // are not captured.
                            context = context.m_Parent;
                            continue;
                        }

                        break;
                    }

                    // Parameters are captured at most once per context, and only if some handler
                    // here will take the message, so a context whose handlers all filter the
                    // message costs nothing.
                    var filled = false;

                    // count is read once before the loop, so a handler added to this context
                    // during the loop is not called for this message.
                    for (int i = 0, count = context.m_LogHandlers.Count; i < count; i++)
                    {
                        var handler = context.m_LogHandlers[i];
                        // Handlers compare their own Level the same way contexts do. A context can
                        // admit a message while every one of its handlers rejects it; the walk
                        // then follows ForwardMode without capturing anything.
                        if (handler.Level < level)
                            continue;

                        // Without BRAROVIK_LOG or BRAROVIK_LOG_PARAM in the callers' builds,
                        // AddParam calls vanish, so the dictionaries Capture reads stay empty
                        // unless something writes them through the internal Params and TempParams
                        // accessors.
                        if (!filled)
                        {
                            // Capture reads from the context being visited, not from the one that
                            // logged, so handlers higher up see only that ancestor's parameters
                            // and those above it.
                            m_FinalParams.Capture(context);
                            // filled is reset for each context, so every accepting context refills
                            // m_FinalParams from its own chain before its handlers run. Handlers
                            // of a lower context therefore see values that the next accepting
                            // ancestor's capture overwrites.
                            filled = true;
                        }

                        // The tag passed on is always the logging context's own tag, even when an
                        // ancestor handles the message. GetString runs once per accepting handler
                        // rather than once per message.
                        handler.HandleLog(context, m_Tag, level, log.GetString(), m_FinalParams);
                    }

                    // Any forward mode other than None moves on to the parent after a level check
                    // passes; None stops at the first context that admitted the message.
                    if (context.ForwardMode != LogForwardMode.None)
                        context = context.m_Parent;
                    else
                        break;
                }

                // Once-params of this context and its ancestors last for this one message.
                for (var c = this; c != null; c = c.m_Parent) c.m_TempParams.Clear();
            }
        }

        /// <summary>
        /// Same walk as the non-generic overload; any change to the filtering rules must be copied
        /// into all four overloads.
        /// </summary>
        private void ProcessLog<T0>(LogLevel level, LogArgs<T0> log)
        {
            // This is the same Log.Root lock as in the non-generic overload, so messages of every
            // arity from every context are serialized against each other.
            lock (Log.Root)
            {
                var context = this;
                while (context != null)
                {
                    if (context.Level < level)
                    {
                        if (context.ForwardMode == LogForwardMode.All)
                        {
                            context = context.m_Parent;
                            continue;
                        }

                        break;
                    }

                    var filled = false;

                    for (int i = 0, count = context.m_LogHandlers.Count; i < count; i++)
                    {
                        var handler = context.m_LogHandlers[i];
                        if (handler.Level < level)
                            continue;

                        if (!filled)
                        {
                            m_FinalParams.Capture(context);
                            filled = true;
                        }

                        handler.HandleLog(context, m_Tag, level, log.GetString(), m_FinalParams);
                    }

                    if (context.ForwardMode != LogForwardMode.None)
                        context = context.m_Parent;
                    else
                        break;
                }

                // Clearing follows the parent chain rather than the visited contexts, so it
                // reaches the root even when a rejecting context or ForwardMode None ended the
                // walk early.
                for (var c = this; c != null; c = c.m_Parent) c.m_TempParams.Clear();
            }
        }

        /// <summary>
        /// The body is identical to ProcessLog&lt;T0&gt;; only the LogArgs type differs.
        /// </summary>
        private void ProcessLog<T0, T1>(LogLevel level, LogArgs<T0, T1> log)
        {
            lock (Log.Root)
            {
                var context = this;
                while (context != null)
                {
                    if (context.Level < level)
                    {
                        if (context.ForwardMode == LogForwardMode.All)
                        {
                            context = context.m_Parent;
                            continue;
                        }

                        break;
                    }

                    var filled = false;

                    for (int i = 0, count = context.m_LogHandlers.Count; i < count; i++)
                    {
                        var handler = context.m_LogHandlers[i];
                        if (handler.Level < level)
                            continue;

                        if (!filled)
                        {
                            m_FinalParams.Capture(context);
                            filled = true;
                        }

                        handler.HandleLog(context, m_Tag, level, log.GetString(), m_FinalParams);
                    }

                    if (context.ForwardMode != LogForwardMode.None)
                        context = context.m_Parent;
                    else
                        break;
                }

                for (var c = this; c != null; c = c.m_Parent) c.m_TempParams.Clear();
            }
        }

        /// <summary>
        /// Every trail overload reaches this method, because each one builds LogArgs&lt;T0, T1,
        /// T2&gt; with Trail set.
        /// </summary>
        private void ProcessLog<T0, T1, T2>(LogLevel level, LogArgs<T0, T1, T2> log)
        {
            lock (Log.Root)
            {
                var context = this;
                while (context != null)
                {
                    if (context.Level < level)
                    {
                        if (context.ForwardMode == LogForwardMode.All)
                        {
                            context = context.m_Parent;
                            continue;
                        }

                        break;
                    }

                    var filled = false;

                    for (int i = 0, count = context.m_LogHandlers.Count; i < count; i++)
                    {
                        var handler = context.m_LogHandlers[i];
                        if (handler.Level < level)
                            continue;

                        if (!filled)
                        {
                            m_FinalParams.Capture(context);
                            filled = true;
                        }

                        handler.HandleLog(context, m_Tag, level, log.GetString(), m_FinalParams);
                    }

                    if (context.ForwardMode != LogForwardMode.None)
                        context = context.m_Parent;
                    else
                        break;
                }

                // A context's once-params are cleared by a message from any of its descendants. A
                // value set with AddParamOnce on a parent is therefore consumed by the next
                // compiled-in message logged anywhere below that parent.
                for (var c = this; c != null; c = c.m_Parent) c.m_TempParams.Clear();
            }
        }
    }
}
