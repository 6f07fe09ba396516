/*
 * Skill step with args and a skill level but no effect asset path; Play hands itself to the
 * player's AddChara.
 */
using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    public class AddCharaAction : Action
    {
        public AddCharaAction(List<string> args, int skillLevel) : base(args, skillLevel)
        {
        }

        public override void Play(IAction player) => player.AddChara(this);
    }
}
