/// <summary>
/// The orders of the friend list; the values index UIFriendSortButton's labels.
/// </summary>
public enum FriendSortType
{
    LatestFriendTime = 0,
    ClearStar = 1,
    FriendPoint = 2,
    LoginTime = 3,
    TicketExpire = 4,
}
