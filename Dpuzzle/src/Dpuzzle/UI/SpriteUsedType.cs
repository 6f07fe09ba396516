namespace Dpuzzle.UI
{
	/// <summary>
	/// IUninstantiatedメソッド用の
	/// </summary>
	public enum SpriteUsedType
	{
		/// <summary>
		/// Zero is the default, so an unset value restricts use to neither Image nor
		/// SpriteRenderer.
		/// </summary>
		None = 0,

		/// <summary>UI限定</summary>
		Image = 1,

		/// <summary>ゲームオブジェクト限定</summary>
		SpriteRenderer = 2,
	}
}
