using System.Collections;
using UnityEngine;

/// <summary>
/// The loading mark shown while anything waits: each wait adds to its count and takes it off
/// once done; it shows while the count is above zero, at once or after a short delay.
/// </summary>
public class SimpleLoading : MonoBehaviour
{
    private const float ShowDelay = 0.5f;

    [SerializeField]
    private GameObject mark;

    private int showCount;

    public void AddShowCount(bool immediately)
    {
        showCount++;
        if (immediately)
        {
            mark.SetActiveCheck(true);
        }
        else
        {
            StartCoroutine(ShowLater());
        }
    }

    public void SubShowCount()
    {
        showCount = Mathf.Max(showCount - 1, 0);
        if (showCount == 0)
        {
            mark.SetActiveCheck(false);
        }
    }

    private IEnumerator ShowLater()
    {
        yield return new WaitForSeconds(ShowDelay);
        mark.SetActiveCheck(showCount > 0);
    }
}
