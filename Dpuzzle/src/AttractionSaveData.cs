/// <summary>
/// The attraction the user last visited: its guide volume, the attraction and the street location
/// it stands at.
/// </summary>
public class AttractionSaveData
{
    public int LastGuideId { get; set; }

    public int LastAttractionId { get; set; }

    public int LastLocationId { get; set; }
}
