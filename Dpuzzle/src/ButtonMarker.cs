using UnityEngine;

/// <summary>
/// Names its button for the guides that point at it.
/// </summary>
public class ButtonMarker : MonoBehaviour
{
    [SerializeField]
    private CommonUIManager.MarkerName markerName;

    public void ChangeMarkerName(CommonUIManager.MarkerName name)
    {
        markerName = name;
    }
}
