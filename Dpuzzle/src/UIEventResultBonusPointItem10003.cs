using UnityEngine;

/// <summary>
/// リザルトイベントボーナスツリーアイテム10003
/// </summary>
public class UIEventResultBonusPointItem10003 : UIEventResultBonusPointItemBase
{
}
