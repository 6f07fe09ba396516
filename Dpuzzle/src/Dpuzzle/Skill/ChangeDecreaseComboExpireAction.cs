/*
 * Skill step with args and a skill level but no effect asset path; Play hands itself to the
 * player's ChangeDecreaseComboExpire.
 */
using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    public class ChangeDecreaseComboExpireAction : Action
    {
        public ChangeDecreaseComboExpireAction(List<string> args, int skillLevel) : base(args, skillLevel)
        {
        }

        public override void Play(IAction player) => player.ChangeDecreaseComboExpire(this);
    }
}
