/*
 * Shows a mission button's reward sprite and keeps one effect instance under effectRoot.
 * LoadMissionRewardImage hides the whole root when it gets no asset name. Otherwise it shows the
 * root and fills the image once the asset bundle loader returns the sprite. Start creates the
 * effect and OnDestroy destroys it.
 */
using Brarovik;
using DG.Tweening;
using Dpuzzle;
using Dpuzzle.Net;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// ミッションのボタンの装飾を管理するクラス
/// </summary>
public class MissionButtonDecoration : MonoBehaviour
{
	/// <summary>
	/// ミッションボタンルート
	/// </summary>
	[SerializeField]
	private GameObject root;

	/// <summary>
	/// 報酬画像
	/// </summary>
    [SerializeField]
    private Image missionRewardImage;

	/// <summary>
	/// 演出ルート
	/// </summary>
	[SerializeField]
	private Transform effectRoot;

	/// <summary>
	/// 演出Prefab
	/// </summary>
	[SerializeField]
	private GameObject effectPrefab;

	/// <summary>
	/// 表示している演出オブジェクト
	/// </summary>
	private GameObject effect;

	/// <summary>
	/// 開始時処理
	/// </summary>
	private void Start()
	{
		PlayMissionButtonEffect();
	}

	/// <summary>
	/// ミッション報酬の画像取得
	/// </summary>
	public void LoadMissionRewardImage(string assetBundleName)
	{
		// Null and empty names are treated the same, so a button with no reward hides its whole
		// root.
		if (string.IsNullOrEmpty(assetBundleName))
		{
			root.SetActiveCheck(false);
			return;
		}

		root.SetActiveCheck(true);

		// The image stays disabled until the sprite arrives, so the old or empty sprite is not
		// shown while the load runs.
		missionRewardImage.enabled = false;
        AssetBundleLoader.I.Load<Sprite>(assetBundleName, (rewardImage) =>
		{
			missionRewardImage.enabled = true;
			missionRewardImage.sprite = rewardImage;
		});
	}

	/// <summary>
	/// ミッションボタンの演出再生
	/// </summary>
	private void PlayMissionButtonEffect()
	{
		// The effect is created once and reused, so repeated calls only reactivate it.
		if (effect == null)
		{
			effect = Utility.InstantiateGameObject(effectPrefab, effectRoot);
		}
		effect.SetActiveCheck(true);
	}

	private void OnDestroy()
	{
		if (effect != null)
			Destroy(effect);
	}
}
