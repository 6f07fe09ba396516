/*
 * Opens the footer's menus; the friend menu opens the friend window set in the Inspector in the
 * state asked for.
 */
using UnityEngine;

/// <summary>
/// The footer's menus.
/// </summary>
public class OutGameFooter : MonoBehaviour
{
    [SerializeField]
    private UIFriendWindow friendWindow;

    public void OpenFriendMenu(UIFriendWindow.State state)
    {
        friendWindow.Open(state);
    }
}
