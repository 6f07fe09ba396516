using Brarovik;
using UnityEngine;

/// <summary>
/// The street: its charas, the camera and the player moving it, the input, the buildings, the
/// street's UI and its locations.
/// </summary>
public class StreetManager : Singleton<StreetManager>
{
    /// <summary>
    /// The most items a chara's quest buys at once.
    /// </summary>
    public const int CharaQuestItemCount = 10;

    private const float LocationMoveTime = 0.5f;

    [SerializeField]
    private StreetTsumManager tsum;

    [SerializeField]
    private StreetPlayer player;

    [SerializeField]
    private StreetCamera streetCamera;

    [SerializeField]
    private StreetBuildingManager building;

    [SerializeField]
    private StreetUI ui;

    /// <summary>
    /// The street's locations, each a child named location_{id}.
    /// </summary>
    [SerializeField]
    private Transform locationRoot;

    private readonly StreetInput input = new StreetInput();

    public static StreetTsumManager Tsum
    {
        get { return I.tsum; }
    }

    public static StreetPlayer Player
    {
        get { return I.player; }
    }

    public static StreetCamera Camera
    {
        get { return I.streetCamera; }
    }

    public static StreetInput Input
    {
        get { return I.input; }
    }

    public static StreetBuildingManager Building
    {
        get { return I.building; }
    }

    public static StreetUI UI
    {
        get { return I.ui; }
    }

    /// <summary>
    /// The charas whose quests the user has asked friends to help with.
    /// </summary>
    public RequestCharaQuestList RequestCharaQuest { get; } = new RequestCharaQuestList();

    /// <summary>
    /// True while the street's clock stands still.
    /// </summary>
    public bool StreetTimeCheckStop { get; set; }

    /// <summary>
    /// The location the camera is at.
    /// </summary>
    public int LocationId { get; private set; }

    /// <summary>
    /// Moves the camera to the location where the attraction stands.
    /// </summary>
    public void ToAttraction(int locationId)
    {
        LocationId = locationId;
        Transform location = locationRoot.Find(string.Format("location_{0}", locationId));
        Player.FixedMove(location.position, Camera.Main.transform.localRotation, LocationMoveTime, null);
    }
}
