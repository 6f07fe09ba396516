using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    /// <summary>
    /// Skill step with args and a skill level but no effect asset path; Play hands itself to
    /// SelectCircleFromSelected.
    /// </summary>
    public class SelectCircleFromSelectedAction : Action
    {
        public SelectCircleFromSelectedAction(List<string> args, int skillLevel) : base(args, skillLevel)
        {
        }

        public override void Play(IAction player) => player.SelectCircleFromSelected(this);
    }
}
