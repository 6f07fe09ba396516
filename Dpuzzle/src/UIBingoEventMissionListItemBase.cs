/*
 * Base for bingo mission list cells. It stores the mission and shows its view number and achieved
 * mark through a protected Setup that subclasses call.
 */
using UnityEngine;
using UnityEngine.UI;
using Dpuzzle.Net;

public class UIBingoEventMissionListItemBase : MonoBehaviour {

    [SerializeField]
    protected Image wholeBackgroundImage;

    [SerializeField]
    private Image achievedImage;

    [SerializeField]
    private Text bingoMissionNumberText;

    protected BingoEventMission Mission;

    public BingoEventMission BingoMission => Mission;

    protected void Setup(BingoEventMission bingoMission) {
        Mission = bingoMission;
        bingoMissionNumberText.text = bingoMission.ViewNumber.ToString();
        achievedImage.SetEnableCheck(bingoMission.MissionStatus == BingoEventMissionStatus.Achieved);
    }

    /// <summary>
    /// Lets callers toggle the achieved mark directly, without re-running Setup.
    /// </summary>
    public void SetAchievedImageEnable(bool enable) {
        achievedImage.SetEnableCheck(enable);
    }
}
