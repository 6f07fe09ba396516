/*
 * Skill step with args and a skill level but no effect asset path; Play hands it to
 * ChangeSelected.
 */
using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    public class ChangeSelectedAction : Action
    {
        public ChangeSelectedAction(List<string> args, int skillLevel) : base(args, skillLevel)
        {
        }

        public override void Play(IAction player) => player.ChangeSelected(this);
    }
}
