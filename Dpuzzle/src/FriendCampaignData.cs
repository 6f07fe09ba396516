using Dpuzzle.Net;

/// <summary>
/// The friend campaigns running, as the friend list last sent them.
/// </summary>
public class FriendCampaignData
{
    private FriendCampaign[] campaigns = new FriendCampaign[0];

    public void Save(FriendCampaign[] campaigns)
    {
        this.campaigns = campaigns;
    }
}
