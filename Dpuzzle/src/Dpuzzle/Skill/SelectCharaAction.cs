using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    /// <summary>
    /// Skill step with args and a skill level but no effect asset path; Play hands it to
    /// SelectChara.
    /// </summary>
    public class SelectCharaAction : Action
    {
        public SelectCharaAction(List<string> args, int skillLevel) : base(args, skillLevel)
        {
        }

        public override void Play(IAction player) => player.SelectChara(this);
    }
}
