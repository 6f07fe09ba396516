/*
 * Scroll view of league reward rows; adds nothing to its base.
 */
using UnityEngine;

public class UIBattleEventRewardScrollView : ScrollViewBase<UIBattleEventRewardListItem>
{
}
