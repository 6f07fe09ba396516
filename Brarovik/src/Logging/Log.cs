/*
 * Gives the program one static place to log. Every severity method, the Level property, the
 * handler methods and the param methods forward unchanged to a single shared root LogContext,
 * which the static constructor builds and gives a default handler. Filtering happens in two
 * stages: Conditional attributes strip call sites at compile time, based on the symbols the
 * calling assembly defines, and calls that survive reach the root, whose Level can change at run
 * time. CreateContext builds sub-contexts on that same root. PutLog and FormatLog are internal
 * helpers that bypass the root.
 */
using UnityEngine;

namespace Brarovik.Logging
{
    /// <summary>
    /// Static entry point that routes every call to one root LogContext; sub-contexts made through
    /// CreateContext hang off that root.
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// Assigned only in the static constructor and never replaced here, so Root, Level and
        /// every forwarding method share one instance for the life of the program.
        /// </summary>
        private static LogContext s_Root;



        /// <summary>
        /// The static constructor runs before the first member access, so s_Root is never null when
        /// a logging method runs.
        /// </summary>
        static Log()
        {
            // The root has no parent and an empty tag; it starts at Debug level in Mixed forward
            // mode.
            s_Root = new LogContext(null, string.Empty, LogLevel.Debug, LogForwardMode.Mixed);
            // Default output is a single plain-text handler writing through UnityEngine.Debug;
            // ClearHandlers removes it as well.
            s_Root.AddHandler(new LogHandler(new PlainTextLogFormatter(false), new UnityDebugLogWriter()));
        }

        #region format

        /// <summary>
        /// Conditional attributes are OR-ed: a call survives if any listed symbol is defined where
        /// it is compiled. Fatal is kept under every level symbol, so each "_OR_HIGHER" symbol
        /// keeps its own level and all more severe ones.
        /// </summary>
        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_FATAL")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_FATAL_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_ERROR_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Fatal(string fmt)
        {
            // With none of the symbols defined in the calling assembly, the whole call, argument
            // evaluation included, is dropped at compile time, and the Level check never happens.
            s_Root.Fatal(fmt);
        }

        /// <summary>
        /// The generic overloads accept value types without boxing at the call site; boxing and
        /// formatting are left to the root context.
        /// </summary>
        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_FATAL")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_FATAL_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_ERROR_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Fatal<T0>(string fmt, T0 arg0)
        {
            // Arg0 stays typed as T0 on its way to the root, so an int or struct argument is not
            // boxed inside this method.
            s_Root.Fatal(fmt, arg0);
        }

        /// <summary>
        /// Every Fatal overload repeats the same eight symbols. If one overload's list drifted,
        /// whether a Fatal call survives a build would depend on how many arguments it passes.
        /// </summary>
        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_FATAL")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_FATAL_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_ERROR_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Fatal<T0, T1>(string fmt, T0 arg0, T1 arg1)
        {
            // Both arguments are passed on in the order received. Nothing is formatted in this
            // method, so a malformed fmt cannot fail here.
            s_Root.Fatal(fmt, arg0, arg1);
        }

        /// <summary>
        /// Three typed arguments is the largest count without a trail; a fourth argument moves the
        /// call to the params overload.
        /// </summary>
        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_FATAL")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_FATAL_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_ERROR_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Fatal<T0, T1, T2>(string fmt, T0 arg0, T1 arg1, T2 arg2)
        {
            // C# overload resolution prefers this form over the params overload expanded with an
            // empty trail. A call with exactly three arguments therefore lands here and allocates
            // no array.
            s_Root.Fatal(fmt, arg0, arg1, arg2);
        }

        /// <summary>
        /// Three typed arguments are followed by a params array, so any extra arguments go through
        /// the trail and are boxed.
        /// </summary>
        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_FATAL")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_FATAL_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_ERROR_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Fatal<T0, T1, T2>(string fmt, T0 arg0, T1 arg1, T2 arg2, params object[] trail)
        {
            // trail is either the array the compiler built from the extra arguments or one the
            // caller passed directly. An object[] given as the fourth argument becomes the trail
            // itself instead of being wrapped in a new array.
            s_Root.Fatal(fmt, arg0, arg1, arg2, trail);
        }

        /// <summary>
        /// Error lists no FATAL-only symbols, so BRAROVIK_LOG_FATAL or BRAROVIK_LOG_FATAL_OR_HIGHER
        /// alone removes these calls.
        /// </summary>
        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_ERROR")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_ERROR_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Error(string fmt)
        {
            // Only the format string reaches the root; with no arguments there is nothing to box
            // or copy.
            s_Root.Error(fmt);
        }

        /// <summary>
        /// Defining only BRAROVIK_LOG_ERROR keeps Error calls but strips Fatal, Warning and every
        /// lower level. The plain level symbols each name a single level, unlike the _OR_HIGHER
        /// ones.
        /// </summary>
        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_ERROR")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_ERROR_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Error<T0>(string fmt, T0 arg0)
        {
            // As with Fatal, the generic argument reaches the root unboxed.
            s_Root.Error(fmt, arg0);
        }

        /// <summary>
        /// The two-argument Error form must carry the same symbol list as its siblings, for the
        /// same reason as the Fatal overloads.
        /// </summary>
        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_ERROR")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_ERROR_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Error<T0, T1>(string fmt, T0 arg0, T1 arg1)
        {
            s_Root.Error(fmt, arg0, arg1);
        }

        /// <summary>
        /// BRAROVIK_LOG_WARNING_OR_HIGHER keeps this overload, because that symbol is listed on
        /// Fatal, Error and Warning alike.
        /// </summary>
        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_ERROR")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_ERROR_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Error<T0, T1, T2>(string fmt, T0 arg0, T1 arg1, T2 arg2)
        {
            s_Root.Error(fmt, arg0, arg1, arg2);
        }

        /// <summary>
        /// Example: Error("{0} {1} {2} {3}", a, b, c, d) binds here with d as a one-element trail;
        /// the trail follows the three typed arguments.
        /// </summary>
        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_ERROR")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_ERROR_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Error<T0, T1, T2>(string fmt, T0 arg0, T1 arg1, T2 arg2, params object[] trail)
        {
            s_Root.Error(fmt, arg0, arg1, arg2, trail);
        }

        /// <summary>
        /// Each lower level drops the symbols of the levels above it, which keeps the "_OR_HIGHER"
        /// sets nested.
        /// </summary>
        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_WARNING")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Warning(string fmt)
        {
            // Forwarded to the root unchanged.
            s_Root.Warning(fmt);
        }

        /// <summary>
        /// Warning is also kept by the INFO, DEBUG and TRACE _OR_HIGHER symbols, but not by
        /// BRAROVIK_LOG_ERROR_OR_HIGHER.
        /// </summary>
        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_WARNING")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Warning<T0>(string fmt, T0 arg0)
        {
            // Same unboxed forwarding as the other one-argument overloads.
            s_Root.Warning(fmt, arg0);
        }

        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_WARNING")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Warning<T0, T1>(string fmt, T0 arg0, T1 arg1)
        {
            // Two typed arguments, passed on in order.
            s_Root.Warning(fmt, arg0, arg1);
        }

        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_WARNING")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Warning<T0, T1, T2>(string fmt, T0 arg0, T1 arg1, T2 arg2)
        {
            s_Root.Warning(fmt, arg0, arg1, arg2);
        }

        /// <summary>
        /// The params form works as in Fatal and Error: three typed arguments, then everything else
        /// in trail.
        /// </summary>
        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_WARNING")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_WARNING_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Warning<T0, T1, T2>(string fmt, T0 arg0, T1 arg1, T2 arg2, params object[] trail)
        {
            // trail is handed to the root as the same array reference.
            s_Root.Warning(fmt, arg0, arg1, arg2, trail);
        }

        /// <summary>
        /// Info is kept by five symbols. BRAROVIK_LOG_WARNING_OR_HIGHER is not among them, so a
        /// build defining only that symbol strips Info calls while keeping Warning, Error and
        /// Fatal.
        /// </summary>
        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_INFO")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Info(string fmt)
        {
            s_Root.Info(fmt);
        }

        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_INFO")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Info<T0>(string fmt, T0 arg0)
        {
            // The one-argument Info form forwards arg0 typed, with no boxing here.
            s_Root.Info(fmt, arg0);
        }

        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_INFO")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Info<T0, T1>(string fmt, T0 arg0, T1 arg1)
        {
            s_Root.Info(fmt, arg0, arg1);
        }

        /// <summary>
        /// With three arguments this overload wins over the params one, as described for Fatal.
        /// </summary>
        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_INFO")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Info<T0, T1, T2>(string fmt, T0 arg0, T1 arg1, T2 arg2)
        {
            s_Root.Info(fmt, arg0, arg1, arg2);
        }

        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_INFO")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_INFO_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Info<T0, T1, T2>(string fmt, T0 arg0, T1 arg1, T2 arg2, params object[] trail)
        {
            // Extra arguments past the third arrive already packed in trail.
            s_Root.Info(fmt, arg0, arg1, arg2, trail);
        }

        /// <summary>
        /// Debug is kept by four symbols. Inside this class, the name Debug refers to these methods
        /// rather than UnityEngine.Debug, which is why PutLog writes the full name.
        /// </summary>
        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Debug(string fmt)
        {
            s_Root.Debug(fmt);
        }

        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Debug<T0>(string fmt, T0 arg0)
        {
            // Forwarded unchanged; the root receives T0 as given.
            s_Root.Debug(fmt, arg0);
        }

        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Debug<T0, T1>(string fmt, T0 arg0, T1 arg1)
        {
            s_Root.Debug(fmt, arg0, arg1);
        }

        /// <summary>
        /// Three-argument Debug form without a trail.
        /// </summary>
        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Debug<T0, T1, T2>(string fmt, T0 arg0, T1 arg1, T2 arg2)
        {
            s_Root.Debug(fmt, arg0, arg1, arg2);
        }

        /// <summary>
        /// A fourth and later arguments go through the params trail and are boxed.
        /// </summary>
        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_DEBUG_OR_HIGHER")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Debug<T0, T1, T2>(string fmt, T0 arg0, T1 arg1, T2 arg2, params object[] trail)
        {
            s_Root.Debug(fmt, arg0, arg1, arg2, trail);
        }

        /// <summary>
        /// Trace is kept only by BRAROVIK_LOG, BRAROVIK_LOG_TRACE or BRAROVIK_LOG_TRACE_OR_HIGHER.
        /// </summary>
        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Trace(string fmt)
        {
            // BRAROVIK_LOG_TRACE_OR_HIGHER appears on all six levels, so defining it keeps every
            // log call. BRAROVIK_LOG_TRACE keeps Trace alone.
            s_Root.Trace(fmt);
        }

        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Trace<T0>(string fmt, T0 arg0)
        {
            // Generic forwarding, as in the other one-argument overloads.
            s_Root.Trace(fmt, arg0);
        }

        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Trace<T0, T1>(string fmt, T0 arg0, T1 arg1)
        {
            s_Root.Trace(fmt, arg0, arg1);
        }

        /// <summary>
        /// The three-argument Trace form, chosen over the params overload when exactly three
        /// arguments are given.
        /// </summary>
        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Trace<T0, T1, T2>(string fmt, T0 arg0, T1 arg1, T2 arg2)
        {
            s_Root.Trace(fmt, arg0, arg1, arg2);
        }

        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_TRACE_OR_HIGHER")]
        public static void Trace<T0, T1, T2>(string fmt, T0 arg0, T1 arg1, T2 arg2, params object[] trail)
        {
            // The last severity overload; its trail is passed through as the same array.
            s_Root.Trace(fmt, arg0, arg1, arg2, trail);
        }

        #endregion

        /// <summary>
        /// Runtime level of the root context; it filters only the calls that the build symbols left
        /// compiled in.
        /// </summary>
        public static LogLevel Level
        {
            // Each read goes to the root, and nothing is cached here, so a change made through
            // Root.Level shows up at once.
            get { return s_Root.Level; }
            // The setter is not Conditional, so it compiles and runs in every build. It has no
            // effect on call sites the build symbols already stripped.
            set { s_Root.Level = value; }
        }

        /// <summary>
        /// Exposes the shared root, so changes made through it affect every static call.
        /// </summary>
        public static LogContext Root
        {
            // Callers can configure the root directly; for example, Root.AddHandler has the same
            // effect as Log.AddHandler.
            get { return s_Root; }
        }

        /// <summary>
        /// The handler methods have no Conditional attributes, so configuration code stays compiled
        /// whatever logging symbols are set.
        /// </summary>
        public static void AddHandler(ILogHandler handler)
        {
            // The handler is passed to the root as given; this class checks neither null nor
            // duplicates.
            s_Root.AddHandler(handler);
        }

        public static void RemoveHandler(ILogHandler handler)
        {
            // The default plain-text handler is not stored in any field here, so there is no
            // reference to pass for it. ClearHandlers is the way to reach it.
            s_Root.RemoveHandler(handler);
        }

        public static void ClearHandlers()
        {
            // This delegates to the root, so it clears the handlers attached there, including the
            // default one.
            s_Root.ClearHandlers();
        }

        /// <summary>
        /// The Conditional attributes of these param methods remove the call sites and their
        /// argument expressions.
        /// </summary>
        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_PARAM")]
        public static void AddParam(string key, object obj)
        {
            // BRAROVIK_LOG_PARAM enables the three param methods independently of any level
            // symbol. The key and object are forwarded unchanged.
            s_Root.AddParam(key, obj);
        }

        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_PARAM")]
        public static void AddParamOnce(string key, object obj)
        {
            // Differs from AddParam only in which root method it calls; the key and object pass
            // through unchanged.
            s_Root.AddParamOnce(key, obj);
        }

        [System.Diagnostics.Conditional("BRAROVIK_LOG")]
        [System.Diagnostics.Conditional("BRAROVIK_LOG_PARAM")]
        public static void RemoveParam(string key)
        {
            // Uses the same two symbols as AddParam, so a RemoveParam call disappears together
            // with its matching AddParam and the pair stays balanced in every build.
            s_Root.RemoveParam(key);
        }

        /// <summary>
        /// Tagged child of the root, created with the given forward mode (Mixed when omitted).
        /// </summary>
        public static LogContext CreateContext(string tag, LogForwardMode forwardMode = LogForwardMode.Mixed)
        {
            // The Mixed default is compiled into each calling assembly, so changing it here only
            // affects callers once they are rebuilt. This method is not Conditional and runs in
            // every build.
            return s_Root.CreateContext(tag, forwardMode);
        }
        
        /// <summary>
        /// Writes straight to the Unity console, bypassing the root handlers and level, e.g. tag
        /// "Net", level Warning, log "x" gives "[Net:Warning] x".
        /// </summary>
        internal static void PutLog(string tag, LogLevel level, string log)
        {
            // Goes through UnityEngine.Debug.Log whatever the level, so a Fatal or Error text
            // still appears as an ordinary console message. The level prints as its enum name.
            UnityEngine.Debug.Log(string.Format("[{0}:{1}] {2}", tag, level, log));
        }

        /// <summary>
        /// args must not be null. An empty array returns fmt unchanged, so braces in a message with
        /// no arguments are never parsed and cannot make string.Format throw.
        /// </summary>
        internal static string FormatLog(string fmt, object[] args)
        {
            // Example: fmt "{0}" with an empty array returns "{0}" literally instead of throwing
            // for the missing argument.
            if (args.Length == 0) return fmt;
            // Example: fmt "{0}:{1}" with args { "hp", 5 } gives "hp:5". An index past the end of
            // args, such as {2} here, makes string.Format throw a FormatException.
            return string.Format(fmt, args);
        }
    }
}
