/*
 * Skill step built from args alone: level 0, no effect asset path; Play calls BgmVolumeFade.
 */
using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    public class BgmVolumeFadeAction : Action
    {
        public BgmVolumeFadeAction(List<string> args) : base(args)
        {
        }

        public override void Play(IAction player) => player.BgmVolumeFade(this);
    }
}
