using System.Collections;
using UnityEngine;

/// <summary>
/// トータルスコアリザルト ステート (シンプル)
/// </summary>
public class ResultState_TotalPointEventCommon : ResultStateTotalPointEventBase
{
	/// <summary>
	/// コンストラクタ
	/// </summary>
	/// <param name="owner">オーナー</param>
	public ResultState_TotalPointEventCommon( UIResultControl owner, UIEventResultGaugeBase uiEventResultGauge ) :
		base( owner, uiEventResultGauge )
	{
		// Update and OnExit call through this field, so a null gauge throws on the first frame.
		uiEventResultGaugeBase = uiEventResultGauge;
	}

	/// <summary>
	/// ステートIDを取得
	/// </summary>
	/// <returns>ステートID</returns>
	public override int GetStateID()
	{
		// Also names the panel shown in OnEnter.
		return (int)UIResultControl.State.TotalScoreEvent;
	}

	/// <summary>
	/// ステート開始時処理
	/// </summary>
	/// <param name="prev_state">遷移来ステート</param>
	public override void OnEnter( IState prev_state )
	{
		// 現在のパネル設定
		owner.SetActivePanel( UIResultControl.State.TotalScoreEvent, true );

		// シーケンス開始
		owner.StartCoroutine( Proc() );
	}

	/// <summary>
	/// ステート終了時処理
	/// </summary>
	/// <param name="next_state">遷移先ステート</param>
	public override void OnExit( IState next_state )
	{
		// スキップフラグ解除
		owner.IsSkip = false;

		// イベントゲージ非表示
		uiEventResultGaugeBase.HideGauge();

		// アセット解放
		uiEventResultGaugeBase.UnLoadAsset();
	}

	/// <summary>
	/// 更新処理
	/// </summary>
	/// <returns>ステート</returns>
	public override IState Update()
	{
		// Advances the gauge every frame before the base update picks the next state, so the gauge
		// is current when a transition happens.
		uiEventResultGaugeBase.Update();
		return base.Update();
	}

	/// <summary>
	/// シーケンス
	/// </summary>
	/// <returns>コルーチン</returns>
	protected override IEnumerator Proc()
	{
		yield return base.Proc();
	}
}
