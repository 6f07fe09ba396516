using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    /// <summary>
    /// Skill step with args and a skill level, its EffectAssetPath null; Play passes it to
    /// SelectItem.
    /// </summary>
    public class SelectItemAction : Action
    {
        public SelectItemAction(List<string> args, int skillLevel) : base(args, skillLevel)
        {
        }

        public override void Play(IAction player) => player.SelectItem(this);
    }
}
