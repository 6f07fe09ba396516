using Brarovik;
using Dpuzzle.Net;

/// <summary>
/// The game's shared state: the user and the server's clock.
/// </summary>
public class GlobalDataManager : Singleton<GlobalDataManager>
{
    /// <summary>
    /// The user as the server last sent them.
    /// </summary>
    public User User
    {
        get { return Data.GetUser(); }
        set { Data.SaveUser(value); }
    }

    public ServerTime Time { get; } = new ServerTime();

    private void Update()
    {
        Time.UpdateCountDowns();
    }

    public GameData Data { get; } = new GameData();

    public AttractionSaveData AttractionSaveData { get; } = new AttractionSaveData();

    public PhotoStudioSaveData photoStudioSaveData = new PhotoStudioSaveData();
}
