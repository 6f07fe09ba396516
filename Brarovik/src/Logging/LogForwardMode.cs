namespace Brarovik.Logging
{
    /// <summary>
    /// How a context hands a message on to its parent (see LogContext.ProcessLog).
    /// </summary>
    public enum LogForwardMode
    {
        // Stops at the first context that admits the message.
        None,
        // Goes on to the parent after the context admits the message.
        Mixed,
        // Goes on to the parent whether or not the context admits the message.
        All,
    }
}
