/*
 * Declares combo node queries for wait and idle state, remaining time, and Egress.
 */
namespace Dpuzzle.InGame
{
	public interface IComboNode
	{
		bool IsWait();
		bool IsIdle();
		void Egress();
		float GetRestTime();
	}
}
