using UnityEngine;

/// <summary>
/// A building standing on the street.
/// </summary>
public class StreetBuilding : MonoBehaviour
{
    public int BuildingId { get; set; }
}
