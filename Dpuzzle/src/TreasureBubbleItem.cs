using UnityEngine;

/// <summary>
/// A treasure bubble of the treasure list.
/// </summary>
public class TreasureBubbleItem : MonoBehaviour
{
    /// <summary>
    /// The effect that plays around the bubble while it stays.
    /// </summary>
    [SerializeField]
    private GameObject stayEffect;

    public void SetActiveStayEffect(bool active)
    {
        stayEffect.SetActiveCheck(active);
    }
}
