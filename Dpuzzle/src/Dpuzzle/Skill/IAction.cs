/*
 * Declares one handler per skill action kind. Every method except CheckSpawn takes its own action
 * object, so an implementer runs a skill step by calling the method that matches that action's
 * type.
 */
namespace Dpuzzle.Skill
{
	/// <summary>
	/// Each method added here must then be provided by every implementer.
	/// </summary>
	public interface IAction
	{
		void StageFade(StageFadeAction action);
		void ParticleEffect(ParticleEffectAction action);
		void SoundEffect(SoundEffectAction action);
		void ShotBuff(ShooterBuffAction action);
		void SelectCircle(SelectCircleAction action);
		void BreakSelected(BreakSelectedAction action);
		void ChangeSelected(ChangeSelectedAction action);
		void SizeUpSelected(SizeUpSelectedAction action);
		void AttachEffectSelected(AttachEffectSelectedAction action);
		void ShotEffect(ShotEffectAction action);
		void LaunchPadEffect(LaunchPadEffectAction action);
		void MoveToSelected(MoveToSelectedAction action);
		void AddCharaOnSelected(AddCharaOnSelectedAction action);
		void SelectChara(SelectCharaAction action);
		void SelectItem(SelectItemAction action);
		void ChangeLaunchPadChara(ChangeLaunchPadCharaAction action);
		void ChangeNextWaitChara(ChangeNextWaitCharaAction action);
		void AddFirstFeedChara(AddFirstFeedCharaAction action);
		void ChangeDecreaseComboExpire(ChangeDecreaseComboExpireAction action);
		void ShortChain(ShortChainAction action);
		void AddCombo(AddComboAction action);
		void ExtendComboExpireTime(ExtendComboExpireTimeAction action);
		/// <summary>
		/// This is the one member without an action parameter, so anything it needs must come from
		/// the implementer's own state.
		/// </summary>
		void CheckSpawn();
		void AddChara(AddCharaAction action);
		void SelectCircleFromSelected(SelectCircleFromSelectedAction action);
		void SelectRandomCharaInCircle(SelectRandomCharaInCircleAction action);
		void RandomlyChangeSelected(RandomlyChangeSelectedAction action);
		void AddCharaRandomly(AddCharaRandomlyAction action);
		void BgmVolumeFade(BgmVolumeFadeAction action);
	}
}
