namespace Brarovik.Logging
{
    /// <summary>
    /// More severe levels have smaller values: a context or handler takes a message whose level is
    /// at or below its own.
    /// </summary>
    public enum LogLevel
    {
        Fatal,
        Error,
        Warning,
        Info,
        Debug,
        Trace,
        All,
    }
}
