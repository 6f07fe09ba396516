/*
 * An info panel for an attraction building. SetUp writes a guide volume label from the last guide
 * id and loads the attraction's name sprite asynchronously. MoveToAttraction closes the panel and
 * sends the street to the last attraction location.
 */
using Brarovik;
using UnityEngine;
using UnityEngine.UI;

public class UI_TownAttraction : UI_TownBuildingInfoBase
{
	[Header("Attraction"), SerializeField]
	private Text volText;

	[SerializeField]
	private Image nameImage;

	/// <summary>
	/// Zero means the camera focus is not offset for this panel.
	/// </summary>
	protected override float FocusShift
	{
		get
		{
			return 0f;
		}
	}

	protected override void Init()
	{
		base.Init();
	}

	protected override void SetUp()
	{
		base.SetUp();
		string guideIdText = string.Format(
			"<size=36><color={0}>{1}</color></size>", "#193da5",
			GlobalDataManager.I.AttractionSaveData.LastGuideId);

		volText.text = string.Format("{0} {1}", Singleton<Dpuzzle.MessageManager>.I.GetMessage(Dpuzzle.Message.GUIDE_MAP), string.Format(Singleton<Dpuzzle.MessageManager>.I.GetMessage(Dpuzzle.Message.GUIDE_VOL), guideIdText));

		// The image stays hidden until its sprite loads; if loading fails it stays hidden and only
		// the error is logged.
		nameImage.enabled = false;
		// The id is zero-padded to four digits, so id 7 becomes map_attraction_name_0007.
		var assetName =
			string.Format("map_attraction_name_{0:D4}",
						  GlobalDataManager.I.AttractionSaveData.LastAttractionId);
		AssetBundleLoader.I.Load(assetName,
								 (Sprite sprite) =>
								 {
									 nameImage.sprite = sprite;
									 nameImage.SetNativeSize();
									 nameImage.enabled = true;
								 },
								 (AssetBundleLoaderBase.ErrorInfo errorInfo) =>
								 {
									 Debug.LogError(errorInfo.message);
								 },
								 AssetBundleLoaderBase.PRIORITY.LOW );
	}

	public void MoveToAttraction()
	{
		Brarovik.Singleton<SoundManager>.I.PlaySE(15u, 1f, 1f, false, false);
		SetState(UI_Base.UIState.Closing);
		HideBlur(null);
		HideWindow(null);
		Singleton<StreetManager>.I.ToAttraction(GlobalDataManager.I.AttractionSaveData.LastLocationId);
	}
}
