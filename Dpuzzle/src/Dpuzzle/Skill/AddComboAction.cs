/*
 * Skill step with args and a skill level but no effect asset path; Play hands it to AddCombo.
 */
using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    public class AddComboAction : Action
    {
        public AddComboAction(List<string> args, int skillLevel) : base(args, skillLevel)
        {
        }

        public override void Play(IAction player) => player.AddCombo(this);
    }
}
