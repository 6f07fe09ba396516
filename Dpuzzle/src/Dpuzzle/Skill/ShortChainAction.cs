/*
 * Skill step from args alone: level 0 and no effect asset path; Play calls ShortChain.
 */
using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    public class ShortChainAction : Action
    {
        public ShortChainAction(List<string> args) : base(args)
        {
        }

        public override void Play(IAction player) => player.ShortChain(this);
    }
}
