using UnityEngine;

/// <summary>
/// The street's own windows.
/// </summary>
public class StreetUI : MonoBehaviour
{
    [SerializeField]
    private UI_StreetQuestRequest questRequest;

    public UI_StreetQuestRequest QuestRequest
    {
        get { return questRequest; }
    }
}
