/*
 * Skill step with args and a skill level, no effect asset path; Play passes it to BreakSelected.
 */
using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    public class BreakSelectedAction : Action
    {
        public BreakSelectedAction(List<string> args, int skillLevel) : base(args, skillLevel)
        {
        }

        public override void Play(IAction player) => player.BreakSelected(this);
    }
}
