/*
 * Skill step from args alone, leaving level 0 and no effect asset path; Play calls
 * ChangeNextWaitChara.
 */
using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    public class ChangeNextWaitCharaAction : Action
    {
        public ChangeNextWaitCharaAction(List<string> args) : base(args)
        {
        }

        public override void Play(IAction player) => player.ChangeNextWaitChara(this);
    }
}
