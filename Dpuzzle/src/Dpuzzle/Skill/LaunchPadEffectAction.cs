using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    /// <summary>
    /// Skill step with args and a skill level; unlike ParticleEffectAction it gets no effect asset
    /// path. Play calls LaunchPadEffect.
    /// </summary>
    public class LaunchPadEffectAction : Action
    {
        public LaunchPadEffectAction(List<string> args, int skillLevel) : base(args, skillLevel)
        {
        }

        public override void Play(IAction player) => player.LaunchPadEffect(this);
    }
}
