/*
 * Skill step built from args alone, so SkillLevel stays 0 and EffectAssetPath null; Play calls
 * AddFirstFeedChara.
 */
using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    public class AddFirstFeedCharaAction : Action
    {
        public AddFirstFeedCharaAction(List<string> args) : base(args)
        {
        }

        public override void Play(IAction player) => player.AddFirstFeedChara(this);
    }
}
