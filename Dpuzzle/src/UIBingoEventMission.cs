/*
 * Displays a single bingo mission card with its name, description and achieved mark, in one of
 * three layouts. One shows a friend's request to the player, one shows the player's own request to
 * a friend, and one offers a request button. Setup chooses the layout from which request objects
 * are non-null, and UpdateChallengingMission re-runs it for a new friend request. Open and Close
 * fade the CanvasGroup, each killing the other's tween by id. Friend sprites load through
 * CharaSpriteHolder callbacks, so the images stay hidden until a sprite arrives.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Brarovik;
using Dpuzzle;
using Dpuzzle.Net;

public class UIBingoEventMission : MonoBehaviour {
    
    /// <summary>
    /// Fixed ids let Open and Close find and kill each other's fade tween while it is still
    /// running.
    /// </summary>
    private const string OpenTweenId = "UIBingoEventMission_Open";

    private const string CloseTweenId = "UIBingoEventMission_Close";

    [Header("背景画像"), SerializeField]
    private Image backgroundImage;

    [SerializeField]
    private Sprite missionBackgroundSprite;

    [SerializeField]
    private Sprite friendMissionBackgroundSprite;

    [SerializeField]
    private CanvasGroup canvasGroup;

    [SerializeField]
    private Text nameText;

    [SerializeField]
    private Text descriptionText;

    [SerializeField]
    private GameObject friendInfoLayout;

    [SerializeField]
    private Image friendIconImage;

    [SerializeField]
    private Text missionStatusText;

    [SerializeField]
    private Button requestButton;

    [SerializeField]
    private Button cancelButton;

    [SerializeField]
    private Button friendMissionButton;
    
    [Header("好友任務"), SerializeField]
    private GameObject friendMissionRoot;

    [SerializeField]
    private Image friendTsumImage;

    [SerializeField]
    private Text friendNameText;

    [SerializeField]
    private Image missionClearImage;

    private BingoEventMission bingoMission;

    private BingoEventRequestMission bingoRequestingMission;

    private bool isEventFinished;

    public BingoEventMission BingoMission => bingoMission;

    public BingoEventRequestMission BingoRequestingMission => bingoRequestingMission;

    /// <summary>
    /// Reads the interactable flag, which Open and Close set at once, so this is true from the
    /// start of the fade-in, before alpha reaches 1.
    /// </summary>
    public bool IsOpened => canvasGroup.interactable;

    /// <summary>
    /// A non-null challengingMission takes priority and shows the friend-request layout. Otherwise
    /// bingoRequestingMission decides between the request status and the request button.
    /// </summary>
    public void Setup(BingoEventMission bingoMission, BingoEventRequestMission bingoRequestingMission, BingoEventRequestMission challengingMission = null) {
        this.bingoMission = bingoMission;
        this.bingoRequestingMission = bingoRequestingMission;

        nameText.text = bingoMission.Name;
        descriptionText.text = bingoMission.Description;

        // Reset to the normal sprite on every call, so a reused card that last showed a friend
        // request goes back to the normal background unless the friend branch sets it again.
        backgroundImage.sprite = missionBackgroundSprite;
        missionClearImage.SetEnableCheck(bingoMission.MissionStatus == BingoEventMissionStatus.Achieved);
        friendMissionRoot.SetActiveCheck(challengingMission != null);
        friendMissionButton.gameObject.SetActive(challengingMission != null);

        // 好友拜託訊息和一般任務的資訊不會同時出現
        if (challengingMission != null) {
            friendInfoLayout.SetActiveCheck(false);
            requestButton.gameObject.SetActiveCheck(false);

            // Hidden until the load callback supplies the friend's sprite, so the card never shows
            // a character image from an earlier setup.
            friendTsumImage.SetEnableCheck(false);
            Singleton<ResourceManager>.I.CharaSpriteHolder.LoadAndCache(challengingMission.Friend.CharaId, charaSprite => {
                friendTsumImage.SetEnableCheck(true);
                friendTsumImage.sprite = charaSprite;
            }, true);

            friendNameText.text = string.Format(Singleton<MessageManager>.I.GetMessage(Message.BINGO_FRIEND_REQUEST), challengingMission.Friend.Name);
            backgroundImage.sprite = friendMissionBackgroundSprite;
        } else {
            if (bingoRequestingMission == null) {
                friendInfoLayout.SetActiveCheck(false);
                // The request button appears only for a mission that is not achieved while the
                // event is running, so SetEventFinished must be called before Setup for this to be
                // right.
                requestButton.gameObject.SetActiveCheck(bingoMission.MissionStatus != BingoEventMissionStatus.Achieved && isEventFinished == false);
            } else {
                friendInfoLayout.SetActiveCheck(true);
                requestButton.gameObject.SetActiveCheck(false);

                // Statuses other than Requested and Accepted keep this empty, so the formatted
                // status text comes out empty.
                var missionFriendStatusText = string.Empty;
                if (bingoRequestingMission.Mission.MissionStatus == BingoEventMissionStatus.Requested) {
                    missionFriendStatusText = Singleton<MessageManager>.I.GetMessage(Message.BINGO_MISSION_REQUESTED);
                } else if(bingoRequestingMission.Mission.MissionStatus == BingoEventMissionStatus.Accepted) { 
                    missionFriendStatusText = Singleton<MessageManager>.I.GetMessage(Message.BINGO_MISSION_ACCEPTED);
                }

                missionStatusText.text = string.Format(missionFriendStatusText, bingoRequestingMission.Friend.Name);
                cancelButton.gameObject.SetActiveCheck(true);
                SetFriendIconImage();
            }
        }
    }

    public void Open() {
        canvasGroup.interactable = true;
        // Stopping the fade-out first means the fade-in starts from the current alpha without two
        // tweens fighting over it.
        if (DOTween.IsTweening(CloseTweenId)) {
            DOTween.Kill(CloseTweenId);
        }
        canvasGroup.DOFade(1f, 0.25f).SetId(OpenTweenId).SetAutoKill(false).SetRecyclable(true);
    }

    public void Close() {
        canvasGroup.interactable = false;
        if (DOTween.IsTweening(OpenTweenId)) {
            DOTween.Kill(OpenTweenId);
        }
        canvasGroup.DOFade(0f, 0.25f).SetId(CloseTweenId).SetAutoKill(false).SetRecyclable(true);
    }

    public void UpdateChallengingMission(BingoEventRequestMission newChallengingMission) {
        // The new request's own mission becomes the card's mission, while the player's outgoing
        // request is kept as it was.
        Setup(newChallengingMission.Mission, bingoRequestingMission, newChallengingMission);
    }

    public void SetEventFinished(bool isEventFinished) {
        this.isEventFinished = isEventFinished;
    }

    public void SetAssetBundleUI(Sprite missionClear) {
        missionClearImage.sprite = missionClear;
    }

    // 設定好友頭像圖示
    private void SetFriendIconImage() {
        friendIconImage.SetEnableCheck(false);

        int charaId = bingoRequestingMission.Friend.CharaId;
        Singleton<ResourceManager>.I.CharaSpriteHolder.LoadAndCache(charaId, sprite => {
            // Skips the result if the request was cleared or now belongs to a different character
            // before loading finished, or if no sprite came back, so a late callback cannot show a
            // wrong icon.
            if (bingoRequestingMission == null || bingoRequestingMission.Friend.CharaId != charaId || sprite == null) {
                return;
            }

            friendIconImage.SetEnableCheck(true);
            friendIconImage.sprite = sprite;
        }, true);
    }
}
