namespace Dpuzzle
{
    /// <summary>
    /// チュートリアル例外の種類
    /// </summary>
	public enum TutorialExceptionType
	{
        /// <summary>
        /// ミッションを未達成時
        /// </summary>
		MissionNoneClear,
        /// <summary>
        /// プレゼントに何もないとき
        /// </summary>
		PresentNone,
        /// <summary>
        /// トレジャー抽選で何も返ってこなかったとき
        /// </summary>
        TutorialTreasureNone,
	}
}
