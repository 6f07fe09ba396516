/*
 * Skill step from args alone, so level 0 and EffectAssetPath null; Play calls SizeUpSelected.
 */
using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    public class SizeUpSelectedAction : Action
    {
        public SizeUpSelectedAction(List<string> args) : base(args)
        {
        }

        public override void Play(IAction player) => player.SizeUpSelected(this);
    }
}
