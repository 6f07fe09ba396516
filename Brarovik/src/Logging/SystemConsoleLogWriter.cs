/*
 * Prints each formatted log as a console line and ignores its level.
 */
using SysConsole = System.Console;

namespace Brarovik.Logging
{
    public class SystemConsoleLogWriter : ILogWriter
    {
        void ILogWriter.Write(LogLevel level, string log)
        {
            SysConsole.WriteLine(log);
        }
    }
}
