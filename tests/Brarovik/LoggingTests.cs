/*
 * Drives the static Log facade and its named contexts into list-backed writers, then checks the
 * exact text that reaches them. Handlers, params and level are static, so each test that reads
 * output calls RouteRootToLines first, which swaps the root handlers for one that appends to the
 * shared root list. Dispose then puts back a Unity debug writer at Debug level so the next test
 * starts from the same state. The tests cover the Unity log type per level, the forward modes of
 * child contexts, level filtering on both logger and handler, key-value params and the console
 * writer's call stack.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Brarovik.Logging;
using UnityEngine;
using Xunit;

namespace Tests.Brarovik
{
    /// <summary>The framework's logger, from Log and its contexts to the handlers.</summary>
    public class LoggingTests : IDisposable
    {
        /// <summary>
        /// Keeps each formatted line in order and ignores the level it is handed.
        /// </summary>
        class Lines : ILogWriter
        {
            public readonly List<string> All = new List<string>();

            public void Write(LogLevel level, string log) => All.Add(log);
        }

        /// <summary>
        /// Target of the root handler installed by RouteRootToLines, read by tests after they log.
        /// </summary>
        readonly Lines root = new Lines();

        public void Dispose()
        {
            Log.ClearHandlers();
            Log.AddHandler(new LogHandler(new PlainTextLogFormatter(false), new UnityDebugLogWriter()));
            Log.Level = LogLevel.Debug;
        }

        void RouteRootToLines()
        {
            Log.ClearHandlers();
            Log.AddHandler(new LogHandler(new PlainTextLogFormatter(), root));
        }

        [Fact]
        public void LogReachesUnityDebugByLevel()
        {
            var seen = new List<(string, LogType)>();
            // Each level maps to a Unity LogType: Error to Error, Warning to Warning and Info to
            // Log. The text gets a [Level] prefix once the format arguments are filled in.
            Application.LogCallback record = (text, stack, type) => seen.Add((text, type));
            Application.logMessageReceived += record;
            try
            {
                Log.Error("x {0}", 5);
                Log.Warning("w {0} {1}", "a", 2);
                Log.Info("i");
            }
            finally
            {
                Application.logMessageReceived -= record;
            }
            Assert.Equal(new[] { ("[Error] x 5", LogType.Error), ("[Warning] w a 2", LogType.Warning), ("[Info] i", LogType.Log) }, seen);
        }

        [Fact]
        public void ContextsForwardToTheRootByTheirMode()
        {
            RouteRootToLines();
            // Builds a fresh child with its own list on each call, empties the root list and logs
            // one Warning. It returns "own/root" so that one string shows where the line went.
            string Send(LogForwardMode mode, LogLevel childLevel)
            {
                var own = new Lines();
                var child = Log.CreateContext("Net", mode);
                child.Level = childLevel;
                child.AddHandler(new LogHandler(new PlainTextLogFormatter(), own));
                root.All.Clear();
                child.Warning("w {0}", 1);
                return string.Join("|", own.All) + "/" + string.Join("|", root.All);
            }
            // None keeps the line in the child, and Mixed also forwards it, but only when the
            // child's own level lets it through. All reaches the root even when the child's Error
            // level drops it locally.
            Assert.Equal("[Warning:Net] w 1/", Send(LogForwardMode.None, LogLevel.All));
            Assert.Equal("[Warning:Net] w 1/[Warning:Net] w 1", Send(LogForwardMode.Mixed, LogLevel.All));
            Assert.Equal("/", Send(LogForwardMode.Mixed, LogLevel.Error));
            Assert.Equal("/[Warning:Net] w 1", Send(LogForwardMode.All, LogLevel.Error));
        }

        [Fact]
        public void LevelsDropWhatIsAboveThem()
        {
            RouteRootToLines();
            var errorsOnly = new Lines();
            Log.AddHandler(new LogHandler(new PlainTextLogFormatter(), errorsOnly) { Level = LogLevel.Error });

            // At the level in force here, Trace is dropped and Debug passes. After the root is
            // raised to Warning, Info is dropped too, and the handler set to Error passes Fatal
            // but not Warning.
            Log.Trace("t");
            Log.Debug("d");
            Log.Level = LogLevel.Warning;
            Log.Info("i");
            Log.Warning("w");
            Log.Fatal("f {0} {1} {2} {3}", 1, 2, 3, 4);

            Assert.Equal(new[] { "[Debug] d", "[Warning] w", "[Fatal] f 1 2 3 4" }, root.All);
            Assert.Equal(new[] { "[Fatal] f 1 2 3 4" }, errorsOnly.All);
        }

        [Fact]
        public void ParamsPrintAndOnceParamsLastOneMessage()
        {
            RouteRootToLines();
            var child = Log.CreateContext("Net", LogForwardMode.None);
            var own = new Lines();
            child.AddHandler(new LogHandler(new PlainTextLogFormatter(), own));

            // AddParam sticks to every later message until RemoveParam. AddParamOnce goes on the
            // next message only, whether a child or the root logs it, and a later AddParamOnce
            // supplies the next one. Params follow the message as "key = value" lines, and with
            // none left there are no trailing lines.
            Log.AddParam("user", "bob");
            Log.AddParamOnce("req", 7);
            child.Info("a");
            child.Info("b");
            Log.AddParamOnce("req", 8);
            Log.Info("c");
            Log.Info("d");
            Log.RemoveParam("user");
            Log.Info("e");

            Assert.Equal(new[] { "[Info:Net] a\nuser = bob\nreq = 7\n", "[Info:Net] b\nuser = bob\n" }, own.All);
            Assert.Equal(new[] { "[Info] c\nuser = bob\nreq = 8\n", "[Info] d\nuser = bob\n", "[Info] e" }, root.All);
        }

        [Fact]
        public void ConsoleWriterWritesTheCallStackWhenAsked()
        {
            Log.ClearHandlers();
            // PlainTextLogFormatter(true) adds a "----" line and a call stack that includes this
            // test method. Console.Out is swapped so the output can be read, and restored in
            // finally.
            Log.AddHandler(new LogHandler(new PlainTextLogFormatter(true), new SystemConsoleLogWriter()));
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Log.Info("c");
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.StartsWith("[Info] c\n----\n", output.ToString());
            Assert.Contains(nameof(ConsoleWriterWritesTheCallStackWhenAsked), output.ToString());
        }
    }
}
