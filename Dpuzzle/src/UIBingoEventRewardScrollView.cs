/*
 * Binds the generic scroll view base to reward list rows.
 */
using UnityEngine;
using UnityEngine.UI;
using Dpuzzle.Net;

public class UIBingoEventRewardScrollView : ScrollViewBase<UIBingoEventRewardListItem> {

}
