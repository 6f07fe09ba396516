using UnityEngine;

/// <summary>
/// Behaviour helpers the game's UI calls on its images and texts.
/// </summary>
public static class BehaviourExtensions
{
    /// <summary>
    /// Enables or disables the behaviour only when it is not already so.
    /// </summary>
    public static void SetEnableCheck(this Behaviour behaviour, bool enable)
    {
        if (behaviour.enabled != enable)
        {
            behaviour.enabled = enable;
        }
    }
}
