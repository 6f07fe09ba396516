/*
 * Skill step with args and a skill level; its EffectAssetPath stays null, and Play hands it to
 * AddCharaOnSelected.
 */
using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    public class AddCharaOnSelectedAction : Action
    {
        public AddCharaOnSelectedAction(List<string> args, int skillLevel) : base(args, skillLevel)
        {
        }

        public override void Play(IAction player) => player.AddCharaOnSelected(this);
    }
}
