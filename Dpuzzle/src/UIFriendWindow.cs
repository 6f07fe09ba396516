using UnityEngine;

/// <summary>
/// The friend menu, opened at one of its pages.
/// </summary>
public class UIFriendWindow : MonoBehaviour
{
    public enum State
    {
        FriendList,
        FriendCreateWindow,
    }

    /// <summary>
    /// The pages, by State.
    /// </summary>
    [SerializeField]
    private GameObject[] pages;

    public void Open(State state)
    {
        for (int i = 0; i < pages.Length; i++)
        {
            pages[i].SetActiveCheck(i == (int)state);
        }
        gameObject.SetActive(true);
    }
}
