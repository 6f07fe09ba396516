/*
 * Skill step with args and a skill level but, unlike ParticleEffectAction, no effect asset path;
 * Play calls ShotEffect.
 */
using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    public class ShotEffectAction : Action
    {
        public ShotEffectAction(List<string> args, int skillLevel) : base(args, skillLevel)
        {
        }

        public override void Play(IAction player) => player.ShotEffect(this);
    }
}
