/*
 * Skill step built from args alone, level 0, no effect asset path; Play calls SoundEffect.
 */
using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    public class SoundEffectAction : Action
    {
        public SoundEffectAction(List<string> args) : base(args)
        {
        }

        public override void Play(IAction player) => player.SoundEffect(this);
    }
}
