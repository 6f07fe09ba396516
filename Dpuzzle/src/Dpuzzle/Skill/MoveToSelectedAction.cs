using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    /// <summary>
    /// Skill step with args and a skill level but no effect asset path; Play hands it to
    /// MoveToSelected.
    /// </summary>
    public class MoveToSelectedAction : Action
    {
        public MoveToSelectedAction(List<string> args, int skillLevel) : base(args, skillLevel)
        {
        }

        public override void Play(IAction player) => player.MoveToSelected(this);
    }
}
