/*
 * Shows the current user's character sprite and level text. Both start hidden in Awake. They
 * become visible only after UpdateIcon or UpdateIconSprite runs, which happens when
 * CommonUIManager fires the callback that Awake registers.
 */
using UnityEngine;
using UnityEngine.UI;
using Brarovik;
using Dpuzzle;

/// <summary>
/// つむてぃこ
/// </summary>
public class MyTsumIcon : MonoBehaviour
{
	/// <summary>
	/// 対象キャラ画像
	/// </summary>
	[SerializeField]
	private Image iconImage;

	/// <summary>
	/// レベルのテキスト
	/// </summary>
	[SerializeField]
	private Text tsumLevelText;

	/// <summary>
	/// 起動時に実行
	/// </summary>
	private void Awake()
	{
		iconImage.enabled = false;
		tsumLevelText.enabled = false;
		// Without a CommonUIManager no callback is registered, so the icon stays hidden unless
		// UpdateIconSprite is called directly.
		if (CommonUIManager.I == null) return;
		// つむてぃこのアイコンの更新処理のイベントをセット
		CommonUIManager.I.SetUpdateMyTsumIconEvent(() =>
		{
			UpdateIcon();
		});
	}

	/// <summary>
	/// アイコンのテクスチャ更新
	/// </summary>
	public void UpdateIcon()
	{
		// メインスレッド以外から呼ばれるのでnullチェック
		if (iconImage == null) return;

		// The character id and level both come from the global user data, so the sprite and level
		// text always describe the same user.
		var charaId = GlobalDataManager.I.User.CharaId;
		UpdateIconSprite(ResourceManager.I.CharaSpriteHolder.GetCharaSprite(charaId));

		UpdateLevelText(GlobalDataManager.I.User.MyChara.Level);
	}

	/// <summary>
	/// 対象キャラ画像のスプライト更新
	/// </summary>
	/// <param name="sprite">Sprite.</param>
	public void UpdateIconSprite(Sprite sprite)
	{
		if (iconImage == null) return;
		iconImage.SetEnableCheck(true);
		iconImage.sprite = sprite;
	}

	/// <summary>
	/// Levelテキストのアップデート
	/// </summary>
	/// <param name="level">Level.</param>
	private void UpdateLevelText(int level)
	{
		if (tsumLevelText == null) return;
		tsumLevelText.enabled = true;
		// The level is placed into the {0} slot of the localized level message.
		tsumLevelText.text = string.Format(MessageManager.I.GetMessage(Message.FOTTER_BTN_TSUM_LEVEL), level);
	}
}
