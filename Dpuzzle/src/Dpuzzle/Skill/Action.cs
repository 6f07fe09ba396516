using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    /// <summary>
    /// A skill step built by Note.DecodeAction; playing it calls the player's handler for its kind.
    /// </summary>
    public abstract class Action
    {
        protected Action(List<string> args, int skillLevel = 0, string effectAssetPath = null)
        {
            Args = args;
            SkillLevel = skillLevel;
            EffectAssetPath = effectAssetPath;
        }

        public List<string> Args { get; }

        public int SkillLevel { get; }

        public string EffectAssetPath { get; }

        public abstract void Play(IAction player);
    }
}
