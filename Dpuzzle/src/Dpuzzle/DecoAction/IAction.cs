/*
 * Declares one handler per decoration action kind, each receiving its own typed action object, so
 * any action can be dispatched through a single interface. Implementers must supply all twenty
 * methods. Adding an action kind here forces every implementer to handle it.
 */
namespace Dpuzzle.DecoAction {
	public interface IAction {
		void Wait(WaitAction action);
		void PlayMotion(PlayMotionAction action);
		void SetAnimationParam(SetAnimationParamAction action);
		void PlayTsumMotion(PlayTsumMotionAction action);
		void SetTsumAnimationParam(SetTsumAnimationParamAction action);

		void TsumChangeParent(TsumChangeParentAction action);
		void TsumChangeParentEnd(TsumChangeParentEndAction action);
		void PlaySE(PlaySEAction action);
		void PlayJingle(PlayJingleAction action);

		/// <summary>
		/// Waiting for a mini game and starting it are separate handlers, so each can be
		/// implemented separately.
		/// </summary>
		void MiniGameStartWait(MiniGameStartWaitAction action);
		void MiniGameStart(MiniGameStartAction action);
		void SetAnimationSpeed(SetAnimationSpeedAction action);
		void SetTsumAnimationSpeed(SetTsumAnimationSpeedAction action);
		void GoToEvent(GoToEventAction action);
		void RandomGoToEvent(RandomGoToEventAction action);
		void RandomWait(RandomWaitAction action);

		void ChangeParent(ChangeParentAction action);
		void ChangeParentToTsum(ChangeParentToTsumAction action);
		void StopLoopAudio(StopLoopAudioAction action);
		void SetObjectActive(SetObjectActiveAction action);
	}
}
