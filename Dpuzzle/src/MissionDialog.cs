using UnityEngine;

/// <summary>
/// The missions dialog.
/// </summary>
public class MissionDialog : MonoBehaviour
{
    /// <summary>
    /// The dialog's tabs, each a kind of mission.
    /// </summary>
    public enum UIMissionType
    {
        Daily,
        Special,
        Event,
    }
}
