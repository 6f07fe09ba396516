using UnityEngine;

/// <summary>
/// GameObject helpers the game's UI calls.
/// </summary>
public static class GameObjectExtensions
{
    /// <summary>
    /// Sets the object active only when it is not already so, sparing the activation messages.
    /// </summary>
    public static void SetActiveCheck(this GameObject gameObject, bool active)
    {
        if (gameObject.activeSelf != active)
        {
            gameObject.SetActive(active);
        }
    }

    /// <summary>
    /// Puts the object and all its children on the layer.
    /// </summary>
    public static void SetLayerRecursively(this GameObject gameObject, int layer)
    {
        gameObject.layer = layer;
        foreach (Transform child in gameObject.transform)
        {
            child.gameObject.SetLayerRecursively(layer);
        }
    }
}
