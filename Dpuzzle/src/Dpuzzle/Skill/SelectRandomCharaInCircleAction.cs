using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    /// <summary>
    /// Skill step with args and a skill level but no effect asset path; Play hands itself to
    /// SelectRandomCharaInCircle.
    /// </summary>
    public class SelectRandomCharaInCircleAction : Action
    {
        public SelectRandomCharaInCircleAction(List<string> args, int skillLevel) : base(args, skillLevel)
        {
        }

        public override void Play(IAction player) => player.SelectRandomCharaInCircle(this);
    }
}
