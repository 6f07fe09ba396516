using UnityEngine;

/// <summary>
/// A bonus point item of the event result; each event has its own subclass.
/// </summary>
public class UIEventResultBonusPointItemBase : MonoBehaviour
{
}
