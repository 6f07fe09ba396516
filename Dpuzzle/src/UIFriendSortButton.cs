/*
 * Drives a sort button that slides between a recorded on-screen position and a fixed off-screen Y
 * using DOTween tweens tagged by two string ids. Awake builds the label list for each sort type.
 * Unless the button is static, it then raises the button by the safe-area bottom, records both
 * positions and starts hidden. Show and Hide each stop the opposite tween before starting their
 * own, and OnDestroy kills both.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Brarovik;
using Dpuzzle;

// ソート機能用ボタン
public class UIFriendSortButton : MonoBehaviour
{
    // メンバ変数のDefine
    // SerializeField
    [SerializeField] private bool isStatic;
    private string[] sortButtonTextList;

    // private
    private const string SortButtonAppearTweenId    = "AppearSortButton";
    private const string SortButtonDisappearTweenId = "DisappearSortButton";

    private Vector3 sortButtonAppearPosition;
    private Vector3 sortButtonDisappearPosition;
    private const float sortButtonDisappearPositionY = -50f;

    // Sort
    [Header("Sort")]
    [SerializeField] private RectTransform sortButtonTrans;
    [SerializeField] private Text          sortButtonText;
    [SerializeField] private Button        sortButton;

    // メンバ関数のDefine
    // unity event
    private void Awake() { Init(); }

    // 初期化
    protected void Init()
    {
        // SetSortType indexes these entries by the int value of FriendSortType, so their order
        // must follow that enum.
        sortButtonTextList = new string[]
        {
            MessageManager.I.GetMessage( Dpuzzle.Message.FRIEND_LIST_SORT_LASTEST_FRIEND_TIME),
            MessageManager.I.GetMessage( Dpuzzle.Message.FRIEND_LIST_SORT_CLEAE_STAR       ),
            MessageManager.I.GetMessage( Dpuzzle.Message.FRIEND_LIST_SORT_FRIEND_POINT     ),
            MessageManager.I.GetMessage( Dpuzzle.Message.FRIEND_LIST_SORT_LOGIN_TIME       ),
            MessageManager.I.GetMessage( Dpuzzle.Message.FRIEND_LIST_SORT_TICKET_EXPIRE    )
        };

        if( isStatic ) return;

        // The safe-area shift must come before SetButtonPosition so that the recorded appear
        // position includes it.
        sortButtonTrans.SetAnchoredPositionY(sortButtonTrans.anchoredPosition.y + Dpuzzle.Utility.SafeArea.bottom);
        SetButtonPosition();
        HideSortButton();
    }

    // Button押下時のイベントをセット
    public void SetButtonAction( string buttonText, UnityAction buttonClickAciton )
    {
        sortButtonText.text = buttonText;
        // Clearing first leaves exactly one click handler, the one from the latest call.
        sortButton.onClick.RemoveAllListeners();
        sortButton.onClick.AddListener( buttonClickAciton );
    }

    private void SetButtonPosition()
    {
        sortButtonAppearPosition    = sortButtonTrans.anchoredPosition;
        // Only Y changes: an appear position of (0, 120) gives a disappear position of (0, -50).
        sortButtonDisappearPosition = new Vector3( sortButtonAppearPosition.x, sortButtonDisappearPositionY, sortButtonAppearPosition.z );
    }

    // Showtweenをしていなければ表示
    public void ShowSortButton( System.Action onComplete = null )
    {
        if( DOTween.IsTweening( SortButtonAppearTweenId ) )
        {
            // A repeat call while the button is showing returns here, so its onComplete is never
            // invoked.
            return;
        }

        if( DOTween.IsTweening( SortButtonDisappearTweenId ) )
        {
            // Killing without completing leaves the button where it stopped; the new tween runs
            // from there, still over 0.2 seconds.
            DOTween.Kill( SortButtonDisappearTweenId, false );
        }

        sortButtonTrans.DOAnchorPos( sortButtonAppearPosition, 0.2f ).SetId( SortButtonAppearTweenId ).OnComplete(() =>
        {
            onComplete.InvokeIfNotNull();
        });  
    }

    // Hidetweenをしていなければ隠す
    public void HideSortButton( System.Action onComplete = null )
    {
        if( DOTween.IsTweening( SortButtonDisappearTweenId ) )
        {
            return;
        }

        if( DOTween.IsTweening( SortButtonAppearTweenId ) )
        {
            DOTween.Kill( SortButtonAppearTweenId, false );
        }

        sortButtonTrans.DOAnchorPos( sortButtonDisappearPosition, 0.2f ).SetId( SortButtonDisappearTweenId ).OnComplete(() =>
        {
            onComplete.InvokeIfNotNull();
        });  
    }

    // 破棄時
    void OnDestroy()
    {
        // The ids are class constants, so these kills end matching tweens from any instance, and
        // their OnComplete callbacks do not run.
        if( DOTween.IsTweening( SortButtonAppearTweenId ) )
        {
            DOTween.Kill( SortButtonAppearTweenId, false );
        }

        if( DOTween.IsTweening( SortButtonDisappearTweenId ) )
        {
            DOTween.Kill( SortButtonDisappearTweenId, false );
        }
    }

    public void SetSortType( FriendSortType nextSortType )
    {
        sortButtonText.text = sortButtonTextList[(int)nextSortType];
    }
}
