using Dpuzzle.Net;
using UnityEngine;

/// <summary>
/// The window asking a friend to help with a chara's quest: the chara and the friends to choose
/// from.
/// </summary>
public class UI_StreetQuestRequest : MonoBehaviour
{
    public int CharaId { get; private set; }

    public Friend[] Friends { get; private set; }

    public void SetUpOpen(int charaId, Friend[] friends)
    {
        CharaId = charaId;
        Friends = friends;
        gameObject.SetActive(true);
    }
}
