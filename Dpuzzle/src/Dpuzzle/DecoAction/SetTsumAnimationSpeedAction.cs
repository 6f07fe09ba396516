/*
 * Declares a class with no members, so its instances carry no data.
 */
namespace Dpuzzle.DecoAction {
	public class SetTsumAnimationSpeedAction {
	}
}
