using UnityEngine;

/// <summary>
/// The charas walking the street (its children), the user's own among them.
/// </summary>
public class StreetTsumManager : MonoBehaviour
{
    [SerializeField]
    private StreetTsum myTsum;

    public StreetTsum MyTsum
    {
        get { return myTsum; }
    }

    /// <summary>
    /// Hides the other charas while a window is on the given one.
    /// </summary>
    public void SetTsumHide(StreetTsum tsum)
    {
        SetOthersActive(tsum, false);
    }

    /// <summary>
    /// Shows the other charas again once the window on the given one closes.
    /// </summary>
    public void SetTsumShow(StreetTsum tsum)
    {
        SetOthersActive(tsum, true);
    }

    private void SetOthersActive(StreetTsum tsum, bool active)
    {
        foreach (var other in GetComponentsInChildren<StreetTsum>(true))
        {
            if (other != tsum)
            {
                other.gameObject.SetActiveCheck(active);
            }
        }
    }
}
