using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    /// <summary>
    /// Skill step that carries an effect asset path besides its args and skill level; Play passes
    /// it to ParticleEffect.
    /// </summary>
    public class ParticleEffectAction : Action
    {
        public ParticleEffectAction(List<string> args, string effectAssetPath, int skillLevel) : base(args, skillLevel, effectAssetPath)
        {
        }

        public override void Play(IAction player) => player.ParticleEffect(this);
    }
}
