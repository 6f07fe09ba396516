using System;

/// <summary>
/// Callback helpers.
/// </summary>
public static class ActionExtensions
{
    /// <summary>
    /// Calls the action when there is one.
    /// </summary>
    public static void InvokeIfNotNull(this Action action)
    {
        if (action != null)
        {
            action();
        }
    }
}
