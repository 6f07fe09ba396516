using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    /// <summary>
    /// Skill step with args and a skill level, no effect asset path; Play passes itself to the
    /// player's ExtendComboExpireTime.
    /// </summary>
    public class ExtendComboExpireTimeAction : Action
    {
        public ExtendComboExpireTimeAction(List<string> args, int skillLevel) : base(args, skillLevel)
        {
        }

        public override void Play(IAction player) => player.ExtendComboExpireTime(this);
    }
}
