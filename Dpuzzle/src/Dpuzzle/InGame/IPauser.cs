/*
 * Contract for objects told to pause and resume via two callbacks.
 */
namespace Dpuzzle.InGame
{
	public interface IPauser
	{
		void OnPause();
		void OnResume();
	}
}
