using Brarovik;
using UnityEngine;

/// <summary>
/// The UI over the street and the map: the input shield and the footer.
/// </summary>
public class OutGameUI : Singleton<OutGameUI>
{
    [SerializeField]
    private OutGameShield shield;

    [SerializeField]
    private OutGameFooter footer;

    public OutGameShield Shield
    {
        get { return shield; }
    }

    public OutGameFooter Footer
    {
        get { return footer; }
    }
}
