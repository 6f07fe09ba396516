/*
 * Declares a class with no fields or methods, so it holds no state.
 */
namespace Dpuzzle.DecoAction {
	public class PlaySEAction {
	}
}
