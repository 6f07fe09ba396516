/*
 * Skill step with args and a skill level, no effect asset path; Play passes itself to the player's
 * AddCharaRandomly.
 */
using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    public class AddCharaRandomlyAction : Action
    {
        public AddCharaRandomlyAction(List<string> args, int skillLevel) : base(args, skillLevel)
        {
        }

        public override void Play(IAction player) => player.AddCharaRandomly(this);
    }
}
