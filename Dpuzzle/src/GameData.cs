using Dpuzzle.Net;

/// <summary>
/// The user's data as the server last sent it.
/// </summary>
public class GameData
{
    private User user;

    public UserCharaData UserChara { get; } = new UserCharaData();

    public UserBuildingData UserBuilding { get; } = new UserBuildingData();

    public FriendCampaignData FriendCampaign { get; } = new FriendCampaignData();

    public int UserParadePoint { get; set; }

    public User GetUser()
    {
        return user;
    }

    /// <summary>
    /// Keeps the user, and updates the own-chara icons once the user's chara sprite is loaded.
    /// </summary>
    public void SaveUser(User user)
    {
        this.user = user;
        ResourceManager.I.CharaSpriteHolder.LoadAndCache(user.CharaId, sprite => CommonUIManager.I.UpdateMyTsumIcon(), true);
    }
}
