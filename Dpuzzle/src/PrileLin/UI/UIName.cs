/*
 * Identifies UI screens by byte-backed ids, so every value must fit in 0 to 255.
 */
namespace PrileLin.UI
{
	public enum UIName : byte
	{
		None = 0,

		//================================================================
		//  运营活动
		//================================================================
		ActivityBulletin = 1,
		WebView = 2,
		//----------------------------------------------------------------
	}
}
