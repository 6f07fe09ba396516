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
    public User User { get; set; }

    public ServerTime Time { get; } = new ServerTime();

    private void Update()
    {
        Time.UpdateCountDowns();
    }
}
