using Dpuzzle.Net;

/// <summary>
/// The buildings the user has built on the street.
/// </summary>
public class UserBuildingData
{
    private UserBuilding[] buildings = new UserBuilding[0];

    public UserBuilding[] GetBuildBuildings()
    {
        return buildings;
    }

    public void Save(UserBuilding[] buildings)
    {
        this.buildings = buildings;
    }
}
