/*
 * One of the two skill steps here that carry an effect asset path, with ParticleEffectAction; Play
 * hands it to AttachEffectSelected.
 */
using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    public class AttachEffectSelectedAction : Action
    {
        public AttachEffectSelectedAction(List<string> args, string effectAssetPath, int skillLevel) : base(args, skillLevel, effectAssetPath)
        {
        }

        public override void Play(IAction player) => player.AttachEffectSelected(this);
    }
}
