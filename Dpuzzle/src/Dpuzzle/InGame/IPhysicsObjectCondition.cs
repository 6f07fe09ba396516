/*
 * Lets an object report whether it satisfies a given PhysicsObjectCondition.
 */
namespace Dpuzzle.InGame
{
	public interface IPhysicsObjectCondition
	{
		bool IsMatch(PhysicsObjectCondition condition);
	}
}
