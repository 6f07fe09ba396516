/*
 * Skill step from args alone: SkillLevel 0, EffectAssetPath null; Play calls StageFade.
 */
using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    public class StageFadeAction : Action
    {
        public StageFadeAction(List<string> args) : base(args)
        {
        }

        public override void Play(IAction player) => player.StageFade(this);
    }
}
