/*
 * Declares an empty class in the deco action namespace, with no members and no state.
 */
namespace Dpuzzle.DecoAction {
	public class PlayTsumMotionAction {
	}
}
