/*
 * Skill step from args alone, so SkillLevel is 0 and EffectAssetPath null; Play calls
 * ChangeLaunchPadChara.
 */
using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    public class ChangeLaunchPadCharaAction : Action
    {
        public ChangeLaunchPadCharaAction(List<string> args) : base(args)
        {
        }

        public override void Play(IAction player) => player.ChangeLaunchPadChara(this);
    }
}
