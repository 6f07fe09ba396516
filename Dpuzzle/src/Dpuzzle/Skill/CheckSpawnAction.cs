/*
 * Step with null args and level 0; Play calls CheckSpawn without passing itself.
 */
namespace Dpuzzle.Skill
{
    public class CheckSpawnAction : Action
    {
        public CheckSpawnAction() : base(null)
        {
        }

        public override void Play(IAction player) => player.CheckSpawn();
    }
}
