/*
 * Displays one mission row: background, name, progress gauge, reward icon or event point text,
 * received marks and an expiry countdown. Set stores the Mission and drives the rest. Banner
 * missions only load a background. Other missions go through SetCommonUI, then SetEventUI for
 * event missions, then SetTimer. Background loads are asynchronous, so requestBackgroundPath lets
 * late callbacks for an older request be ignored. The row's GameObject stays inactive until a
 * background result is applied. ReceivedCompleted refreshes the received-related parts from the
 * stored mission's state, and PlayRemoveAnimation plays the exit tween.
 */
using Brarovik;
using DG.Tweening;
using Dpuzzle;
using Dpuzzle.Net;
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// 個別ミッションの表示
/// </summary>
public class MissionItem : MonoBehaviour
{

	/// <summary>
	/// Local Y of rewardRoot for every state except Achieved; SetCommonUI picks between this and
	/// AchievedRewardItemPosY.
	/// </summary>
	private const float NotAchievedRewardItemPosY = 8.6f;
	private const float AchievedRewardItemPosY = 24.0f;
	/// <summary>
	/// Name width for normal rows; SetEventUI narrows it to RankingEventMissionTextWidth when an
	/// event-point cup is shown, and SetCommonUI restores it on the next Set.
	/// </summary>
	private const float MissionTextWidth = 285.1f;
	private const float RankingEventMissionTextWidth = 262.9f;

	/// <summary>
	/// UIRootのRectTransform
	/// </summary>
	[SerializeField]
	private RectTransform rootRectTransform;

	/// <summary>
	/// 背景以外の親物件（Parent Object）
	/// </summary>
	[Header("背景以外的父物件（Parent Object）\u3000")]
	[SerializeField]
	private GameObject rootExcludeBackground;

	/// <summary>
	/// 背景画像
	/// </summary>
	[Header("背景画像")]
	[SerializeField]
	private Image backgroundImage;

	/// <summary>
	/// 背景のスプライト(デフォルト)
	/// デイリー
	/// </summary>
	[SerializeField]
	private Sprite dailyDefaultImage;

	/// <summary>
	/// 背景のスプライト(デフォルト)
	/// スペシャル
	/// </summary>
	[SerializeField]
	private Sprite specialDefaultImage;

	/// <summary>
	/// 達成
	/// </summary>
	[SerializeField]
	private Image clearImage;

	/// <summary>
	/// 報酬アイテム格納の親
	/// </summary>
	[SerializeField]
	private Transform rewardRoot;

	/// <summary>
	/// ミッション名
	/// </summary>
	[SerializeField]
	private Text missionText;

	/// <summary>
	/// ゲージ
	/// </summary>
	[SerializeField]
	private GameObject guageObject;

	/// <summary>
	/// ゲージ画像
	/// </summary>
	[SerializeField]
	private SlicedImageFillHorizon guageImage;

	/// <summary>
	/// テキスト
	/// </summary>
	[SerializeField]
	private Text guageText;

	/// <summary>
	/// 受け取るボタンオブジェクト
	/// </summary>
	[SerializeField]
	private GameObject receiveButtonObject;

	/// <summary>
	/// 受け取り済み
	/// </summary>
	[SerializeField]
	private Image getImage;

	/// <summary>
	/// 残り時間
	/// </summary>
	[SerializeField]
	private GameObject remainingTimeObject;

	/// <summary>
	/// 残り時間
	/// </summary>
	[SerializeField]
	private Text remainingTimeText;

	/// <summary>
	/// マーカー
	/// </summary>
	[SerializeField]
	private ButtonMarker marker;

	/// <summary>
	/// 落ち着いたいろ
	/// </summary>
	[SerializeField]
	private Image glayFadeImage;

	/// <summary>
	/// キャンバスグループ
	/// </summary>
	[SerializeField]
	private CanvasGroup canvasGroup;

	/// <summary>
	/// 報酬を受け取るボタン
	/// </summary>
	[SerializeField]
	private Button receiveButton;

	/// <summary>
	/// 完成報酬任務
	/// </summary>
	[Header("完成報酬任務")]
	[SerializeField]
	private GameObject completeRewardRoot;

	/// <summary>
	/// ミッションの下線
	/// </summary>
	[SerializeField]
	private GameObject completeMissionLine;

	/// <summary>
	/// 杯點數
	/// </summary>
	[Header("獎盃點數")]
	[SerializeField]
	private GameObject cupPointObj;

	/// <summary>
	/// 点数のテキスト
	/// </summary>
	[SerializeField]
	private TextMeshProUGUI cupPointText;

	/// <summary>
	/// 杯點數使用済み 領取オブジェクト
	/// </summary>
	[SerializeField]
	private GameObject cupPointGetObj;

	/// <summary>
	/// 報酬受け取りの背景化
	/// </summary>
	private Sprite getRewardBackGround;

	/// <summary>
	/// 報酬表示
	/// </summary>
	private ItemIcon rewardItem;

	/// <summary>
	/// 受け取るときに実行されるイベント
	/// </summary>
	private Action onClickReceive;

	/// <summary>
	/// 内部使用データ
	/// </summary>
	private Mission mission;

	/// <summary>
	/// リクエスト済みの背景画像パス
	/// 背景のダウンロード待ち中に別のダウンロードが始まっていたら、ダウンロードした画像はセットしないようにする
	/// </summary>
	private string requestBackgroundPath = string.Empty;

	//　--- アニメーション ---

	/// <summary>
	/// 前面に出すアニメーション移動量 X座標
	/// </summary>
	private const float MoveFrontX = 150f;

	/// <summary>
	/// 背面に出すアニメーション移動量 X座標
	/// </summary>
	private const float MoveBackX = 750f;

	/// <summary>
	/// 横移動のスピード用
	/// </summary>
	private const float Duration = 0.5f;

	/// <summary>
	/// 前面に出すY座標スケール
	/// </summary>
	private const float yScaleMoveLeft = 1.1f;

	/// <summary>
	/// 前面に出すX座標スケール
	/// </summary>
	private const float xScaleMoveLeft = 0.9f;

	/// <summary>
	/// 背面に出すときのX座標スケール
	/// </summary>
	private const float xScaleMoveRight = 0.3f;

	/// <summary>
	/// ミッションの状態
	/// </summary>
	public MissionState State
	{
		get
		{
			// Reads the stored mission, so Set must have been called first; the same holds for
			// MissionId.
			return mission.State;
		}
	}

	/// <summary>
	/// ミッションID
	/// </summary>
	public int MissionId
	{
		get
		{
			return mission.Id;
		}
	}

	/// <summary>
	/// ミッションの初期化
	/// </summary>
	public bool Set(Mission mission, MissionDialog.UIMissionType missionType, Action onClickRecieve = null)
    {
		// Setting the same mission id again does nothing and returns false, so the caller can tell
		// that no refresh happened.
		if (this.mission != null && this.mission.Id == mission.Id)
			return false;

		// 端末最大化処理で canvasGroup のalpha値を0に設定しているためここで再度1に設定
		canvasGroup.alpha = 1f;

		this.mission = mission;

		// Banner rows hide everything except the background and return early, so no receive
		// callback or timer is set for them.
		if (mission.IsMissionBanner)
		{
			// ミッションバナーの場合
			LoadMissionBanner(mission.BackgroundAssetName);
			rootExcludeBackground.SetActiveCheck(false);
			return true;
		}

		rootExcludeBackground.SetActiveCheck(true);

		// SetEventUI must run after this, because it overrides the receive button, reward icon,
		// received mark and name width that SetCommonUI has just set.
		SetCommonUI(mission, missionType);

		if (missionType == MissionDialog.UIMissionType.Event)
			SetEventUI(mission);

		this.onClickReceive = onClickRecieve;

		SetTimer();

		return true;
	}

	/// <summary>
	/// 共通UIの初期化
	/// </summary>
	/// <param name="mission"></param>
	/// <param name="missionType"></param>
	private void SetCommonUI(Mission mission, MissionDialog.UIMissionType missionType)
	{
		// The callback runs only after a successful background load. For a received mission with a
		// custom received sprite, it swaps that sprite in and hides the grey overlay.
		SetBackground(mission, missionType, () =>
		{
			if (getRewardBackGround != null && mission.State == MissionState.Received)
			{
				glayFadeImage.SetEnableCheck(false);
				backgroundImage.sprite = getRewardBackGround;
			}
		});

		// mission.Name is used as a format string with RequiredCount as {0}; for example, "Clear
		// {0} stages" with 5 gives "Clear 5 stages".
		missionText.text = string.Format(mission.Name, mission.RequiredCount);
		missionText.rectTransform.SetSizeDeltaX(MissionTextWidth);
		clearImage.SetEnableCheck(mission.State != MissionState.NotAchieved);
		// The receive button needs both Achieved state and an unexpired mission; the grey fade is
		// used only when no custom received background was supplied.
		receiveButtonObject.SetActiveCheck(State == MissionState.Achieved && !mission.IsExpire());
		glayFadeImage.SetEnableCheck(getRewardBackGround == null && mission.State == MissionState.Received);
		getImage.SetEnableCheck(mission.State == MissionState.Received);
		guageObject.SetActiveCheck(State == MissionState.NotAchieved);

		if (State == MissionState.Achieved)
			marker.ChangeMarkerName(CommonUIManager.MarkerName.MapMissionDialogDailyMissionContentsComplete);
		else
			marker.ChangeMarkerName(CommonUIManager.MarkerName.MapMissionDialogDailyMissionContents);

		SetGuage(mission.CurrentCount, mission.RequiredCount);

		// The icon is created once under rewardRoot and reused by later Set calls.
		if (rewardItem == null)
			rewardItem = ItemIcon.Create(rewardRoot);

		// 報酬アイテムの表示
		bool isDispAmount = mission.RewardItem.Amount >= 1 &&
							!(mission.RewardItem.Type == ItemType.SupportItem && mission.RewardItem.Amount == 1);
		rewardItem.SetItem(mission.RewardItem, 100f, isDispAmount, ItemIcon.TextPlacement.OnIcon);
		rewardRoot.gameObject.SetActiveCheck(true);
		if (State == MissionState.Achieved)
		{
			rewardRoot.SetLocalPositionY(AchievedRewardItemPosY);
		}
		else
		{
			rewardRoot.SetLocalPositionY(NotAchievedRewardItemPosY);
		}

		// The complete-reward marker shows on daily-complete missions until they are received. The
		// cup point parts start hidden, and SetEventUI turns them on.
		completeRewardRoot.SetActiveCheck(mission.IsDailyCompleteMission && mission.State != MissionState.Received);
		completeMissionLine.SetActiveCheck(mission.IsDailyCompleteMission);
		cupPointObj.SetActiveCheck(false);
		cupPointGetObj.SetActiveCheck(false);

	}

	/// <summary>
	/// イベントUIの初期化
	/// </summary>
	/// <param name="mission"></param>
	private void SetEventUI(Mission mission)
	{
		// An event-point reward replaces the icon and receive button with "+N" text; for example,
		// an amount of 30 shows "+30". The cup's received mark follows the Received state.
		if (mission.RewardItem.Type == ItemType.EventPoint)
		{
			receiveButtonObject.SetActiveCheck(false);
			rewardRoot.gameObject.SetActiveCheck(false);
			getImage.SetEnableCheck(false);
			cupPointObj.SetActiveCheck(true);
			cupPointText.text = string.Format("+{0}", mission.RewardItem.Amount);
			cupPointGetObj.SetActiveCheck(mission.State == MissionState.Received);
			missionText.rectTransform.SetSizeDeltaX(RankingEventMissionTextWidth);
		}
	}

	/// <summary>
	/// 受け取り完了時の表示
	/// </summary>
	public void ReceivedCompleted()
	{
		// Reads the current State of the stored Mission object, so that object must already hold
		// the updated state when this is called.
		this.receiveButtonObject.SetActiveCheck(State == MissionState.Achieved);

		// Unlike the load callback in SetCommonUI, this swaps in the received sprite without
		// checking the state.
		if (getRewardBackGround != null)
		{
			backgroundImage.sprite = getRewardBackGround;
		}
		else
		{
			this.glayFadeImage.SetEnableCheck(this.mission.State == MissionState.Received);
		}
		this.getImage.SetEnableCheck(this.mission.State == MissionState.Received);
		completeRewardRoot.SetActiveCheck(mission.IsDailyCompleteMission && mission.State != MissionState.Received);
			
		if (State == MissionState.Achieved)
		{
			marker.ChangeMarkerName(CommonUIManager.MarkerName.MapMissionDialogDailyMissionContentsComplete);
		}
		else
		{
			marker.ChangeMarkerName(CommonUIManager.MarkerName.MapMissionDialogDailyMissionContents);
		}
	}

	/// <summary>
	/// 背景のセット
	/// </summary>
	/// <param name="mission"></param>
	/// <param name="missionType"></param>
	private void SetBackground(Mission mission, MissionDialog.UIMissionType missionType, Action loadComplete = null)
	{
		// The whole row is deactivated until a background result is applied, and each branch below
		// reactivates it.
		base.gameObject.SetActiveCheck(false);

		// デフォルト背景画像(画像がない&読み込み失敗時の表示用)
		Sprite defaultSprite = null;
		// Event missions get no default sprite, so for them defaultSprite stays null.
		if (missionType == MissionDialog.UIMissionType.Daily)
			defaultSprite = dailyDefaultImage;
		else if (missionType == MissionDialog.UIMissionType.Special)
			defaultSprite = specialDefaultImage;

		var path = mission.BackgroundAssetName;
		// Records the latest request; LoadMissionBanner also writes this, so an older pending
		// callback sees a different path and discards its sprite.
		requestBackgroundPath = path;
		// With no path, the default sprite is used if there is one; otherwise the current sprite
		// stays.
		if (string.IsNullOrEmpty(path))
		{
			// ファイルパスがない場合はデフォルトの背景画像を表示
			if (defaultSprite != null)
				backgroundImage.sprite = defaultSprite;
			SetRewardGetFade();
			base.gameObject.SetActiveCheck(true);
			return;
		}
		else
		{
			AssetBundleLoader.I.Load<Sprite>(path,
				(sprite) =>
				{
					// リクエスト済みの背景画像と異なっていたらセットしない
					if (requestBackgroundPath != path)
						return;

					// The background Image and this component are checked again because the row
					// may have been destroyed while the load was pending.
					if (backgroundImage != null)
					{
						backgroundImage.type = UnityEngine.UI.Image.Type.Simple;
						backgroundImage.sprite = sprite;
						// Height becomes the sprite height minus the root's sizeDelta.y; for
						// example, a 300 px sprite with a root sizeDelta.y of 100 gives 200.
						backgroundImage.rectTransform.sizeDelta = new Vector2(backgroundImage.rectTransform.sizeDelta.x, sprite.rect.height - this.rootRectTransform.sizeDelta.y);

						// Any non-zero sprite border switches the image to Sliced; a sprite with
						// no borders stays Simple.
						if (sprite.border.x > 0 || sprite.border.y > 0 || sprite.border.z > 0 || sprite.border.w > 0)
						{
							backgroundImage.type = UnityEngine.UI.Image.Type.Sliced;
						}
						else
						{
							backgroundImage.type = UnityEngine.UI.Image.Type.Simple;
						}
						// Runs after the sprite and size are applied, so the grey overlay copies
						// the new values.
						SetRewardGetFade();
					}
					if (this != null)
					{
						base.gameObject.SetActiveCheck(true);
					}
					// loadComplete is called only on this success path.
					loadComplete.InvokeIfNotNull();
				},
				(error) =>
				{
					// 失敗した場合はデフォルトの背景画像を表示
					if (backgroundImage != null)
					{
						// For Event missions defaultSprite is null, so a failed load leaves the
						// image with no sprite.
						backgroundImage.sprite = defaultSprite;
						SetRewardGetFade();
					}
					if (this != null)
					{
						base.gameObject.SetActiveCheck(true);
					}
				});
		}

		// ミッション受け取りアイコンがイベント分ならそれ用にスプライト変更
		if (this.mission.State == MissionState.Received
			&& path.ToLower().StartsWith("event_"))
		{
			// The lower-cased path is split on underscores and its fourth part picks the icon; for
			// example, "event_x_y_z" loads "event_mission_get_z". Paths here need at least four
			// parts.
			string[] pathParts = path.ToLower().Split('_');
			string getPath = string.Format("event_mission_get_{0}", pathParts[3]);

			AssetBundleLoader.I.Load<Sprite>(getPath,
				(sprite) =>
				{
					getImage.sprite = sprite;
					// The rotation is reset and the native size applied, so the event icon is
					// drawn upright at its own size.
					getImage.rectTransform.SetLocalEulerAngleZ(0f);
					getImage.SetNativeSize();
				});
		}
	}
	/// <summary>
	/// ミッション画像読み込み
	/// </summary>
	/// <param name="bannerAsset"></param>
	private void LoadMissionBanner(string bannerAsset)
	{
		// Overwriting the request path makes any pending SetBackground callback for an earlier
		// mission discard its sprite.
		this.requestBackgroundPath = bannerAsset;
		this.backgroundImage.SetEnableCheck(false);
		AssetBundleLoader.I.Load<Sprite>(bannerAsset, (missionBannerSprite) =>
		{
			this.backgroundImage.sprite = missionBannerSprite;
			this.backgroundImage.SetEnableCheck(true);
		});
	}

	/// <summary>
	/// 報酬を受け取った後の背景表示の設定
	/// </summary>
	private void SetRewardGetFade()
	{
		// Copies sprite, size, anchors and world position, so the grey overlay covers the
		// background exactly.
		this.glayFadeImage.sprite = this.backgroundImage.sprite;
		this.glayFadeImage.rectTransform.sizeDelta = this.backgroundImage.rectTransform.sizeDelta;
		this.glayFadeImage.rectTransform.anchorMax = this.backgroundImage.rectTransform.anchorMax;
		this.glayFadeImage.rectTransform.anchorMin = this.backgroundImage.rectTransform.anchorMin;
		this.glayFadeImage.rectTransform.SetPosition(this.backgroundImage.rectTransform.position);
	}

	/// <summary>
	/// ゲージのセット
	/// </summary>
	private void SetGuage(int current, int required)
	{
		// Progress is capped at the target; for example, 7 of 5 gives a fill of 1 and the text
		// "5/5".
		if (current > required)
			current = required;

		guageImage.FillAmount = (float)current / required;
		// N0 adds the current culture's group separators, so 1234 of 5000 shows as "1,234/5,000"
		// in cultures that use commas.
		guageText.text = string.Format("{0:N0}/{1:N0}", current, required);
	}

	/// <summary>
	/// タイマーのセット
	/// </summary>
	private void SetTimer()
	{
		// 受取が完了している、または期限が設定されていないミッションはタイマー非表示
		if (mission.State == MissionState.Received ||
			string.IsNullOrEmpty(mission.ExpireTimestamp))
		{
			// The countdown is hidden for received missions and for missions with no expiry
			// timestamp.
			remainingTimeObject.SetActiveCheck(false);
			return;
		}

		remainingTimeObject.SetActiveCheck(true);

		// 表示されたタイミングでミッションの受け取り状態等は更新されていないので描画更新時に判定するように変更
		GlobalDataManager.I.Time.SetCountDown(
			remainingTimeText,
			mission.ExpireTimestamp,
			() =>
			{
				// When the countdown ends, the text shows the expiry message, the receive button
				// is hidden and the button is made interactable again.
				remainingTimeText.text = "期限到期";
				receiveButtonObject.SetActiveCheck(false);
				SetButtonInteractable(true);
			},
			"剩下");
	}

	/// <summary>
	/// 渡されたColorをミッション名に反映
	/// </summary>
	public void SetMissionNameTextColor(Color missionNameTextColor)
    {
		if (missionText == null) return;
        missionText.color = missionNameTextColor;
    }

	/// <summary>
	/// 背景画像変更
	/// </summary>
	/// <param name="backgroundSprite"></param>
    public void SetReceivedBackGroundSprite(Sprite backgroundSprite)
    {
        if (backgroundSprite == null) return;
        getRewardBackGround = backgroundSprite;
    }

	/// <summary>
	/// 受け取るボタンが押されたとき
	/// </summary>
	public void OnClickReceive()
	{
		// Plays the sound effect before invoking the callback that Set stored.
		SoundManager.I.PlaySE(13u);
		onClickReceive.InvokeIfNotNull();
	}

	/// <summary>
	/// 報酬を受け取るときのアニメーションを設定
	/// </summary>
	/// <param name="onRemoveCompleted">完了時に実行されるイベント</param>
	public void PlayRemoveAnimation(Action onRemoveCompleted)
	{
		// Phase one lasts 0.25s and phase two 0.5 * 0.75 = 0.375s, for 0.625s in total. The tween
		// id is the GameObject name, which items with the same name share.
		float firstPhaseTime = 0.25f;
		// During the first phase the row stretches to a Y scale of 1.1, squeezes to an X scale of
		// 0.9 and slides to anchored X 150. During the second phase Y returns to 1, X shrinks to
		// 0.3, the group fades to alpha 0 and the row slides on to X 750.
		float secondPhaseTime = Duration * (1 - firstPhaseTime);
		// --- Tween（グローバル）の設定
		var seq = DOTween.Sequence().SetId(gameObject.name).SetRecyclable()

		// --- 伸び縮みのアニメーション Y軸
			.Insert(
				/* 挿入する位置 */
				0,
				/* アニメーションさせたいパラメーター */
				rootRectTransform.DOScaleY(/* スケール量 */yScaleMoveLeft, /* 所要時間 */firstPhaseTime).SetEase(Ease.InCirc)
			)
			.Insert(
				/* 挿入する位置 */firstPhaseTime,
				/* アニメーションさせたいパラメーター */
				rootRectTransform.DOScaleY(/* スケール量 */1f, /* 所要時間 */secondPhaseTime).SetEase(Ease.OutExpo)
			)

		// --- 伸び縮みのアニメーション X軸
			.Insert(
				/* 挿入する位置 */
				0,
				/* アニメーションさせたいパラメーター */
				rootRectTransform.DOScaleX(/* スケール量 */xScaleMoveLeft, /* 所要時間 */firstPhaseTime).SetEase(Ease.InCirc)
			)
			.Insert(
				/* 挿入する位置 */firstPhaseTime,
				/* アニメーションさせたいパラメーター */
				rootRectTransform.DOScaleX(/* スケール量 */xScaleMoveRight, /* 所要時間 */secondPhaseTime).SetEase(Ease.OutExpo)
			)

		// --- 透明度アニメーション
			.Insert(
				/* 挿入する位置 */firstPhaseTime,
				/* アニメーションさせたいパラメーター */
				canvasGroup.DOFade(/* 透明度 */0f, /* 所要時間 */secondPhaseTime).SetEase(Ease.InQuad)
			)

		// --- 移動アニメーション
			.Insert(
				/* 挿入する位置 */
				0,
				/* アニメーションさせたいパラメーター */
				rootRectTransform.DOAnchorPosX(/* 移動量 */MoveFrontX, /* 所要時間 */firstPhaseTime)
				.SetEase(Ease.InCirc))

			.Insert(
				/* 挿入する位置 */firstPhaseTime,
				/* アニメーションさせたいパラメーター */
				rootRectTransform.DOAnchorPosX(/* 移動量 */MoveBackX, /* 所要時間 */secondPhaseTime).SetEase(Ease.OutExpo))

			 // アニメーション完了時の処理を行う
			.OnComplete(() =>
			{
				// Scale and alpha are reset so the row can be shown again, but the anchored X
				// position stays where the tween left it.
				rootRectTransform.SetLocalScale(1f);

				canvasGroup.alpha = 1;

				onRemoveCompleted.InvokeIfNotNull();
			});

		// Tween再生
		seq.Play();
	}

	/// <summary>
	/// 受取ボタンの有効無効
	/// </summary>
	public void SetButtonInteractable(bool interactable)
	{
		// FotterバナーのPrefabを利用しているため、端末幅が広い場合で親が非表示になっていると
		// alpha値が0の状態で表示されているので、表示前に1に設定する
		canvasGroup.alpha = 1;
		// Sets only whether the receive button can be clicked; whether it is shown is decided in
		// SetCommonUI, ReceivedCompleted and the timer callback.
		receiveButton.interactable = interactable;
	}
}
