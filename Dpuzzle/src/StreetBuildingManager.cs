using UnityEngine;

/// <summary>
/// The buildings standing on the street (its children).
/// </summary>
public class StreetBuildingManager : MonoBehaviour
{
    /// <summary>
    /// The building of the id, or null when none stands.
    /// </summary>
    public StreetBuilding GetBuildingById(int buildingId)
    {
        foreach (var building in GetComponentsInChildren<StreetBuilding>(true))
        {
            if (building.BuildingId == buildingId)
            {
                return building;
            }
        }
        return null;
    }
}
