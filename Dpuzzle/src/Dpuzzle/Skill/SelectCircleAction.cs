using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    /// <summary>
    /// Skill step with args and a skill level, no effect asset path; Play passes itself to
    /// SelectCircle.
    /// </summary>
    public class SelectCircleAction : Action
    {
        public SelectCircleAction(List<string> args, int skillLevel) : base(args, skillLevel)
        {
        }

        public override void Play(IAction player) => player.SelectCircle(this);
    }
}
