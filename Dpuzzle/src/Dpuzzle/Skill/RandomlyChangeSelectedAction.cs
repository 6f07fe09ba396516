using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    /// <summary>
    /// Skill step with args and a skill level, its EffectAssetPath left null; Play hands itself to
    /// the player's RandomlyChangeSelected.
    /// </summary>
    public class RandomlyChangeSelectedAction : Action
    {
        public RandomlyChangeSelectedAction(List<string> args, int skillLevel) : base(args, skillLevel)
        {
        }

        public override void Play(IAction player) => player.RandomlyChangeSelected(this);
    }
}
