/*
 * Skill step with args and a skill level; Play calls the player's handler named ShotBuff, not
 * ShooterBuff.
 */
using System.Collections.Generic;

namespace Dpuzzle.Skill
{
    public class ShooterBuffAction : Action
    {
        public ShooterBuffAction(List<string> args, int skillLevel) : base(args, skillLevel)
        {
        }

        public override void Play(IAction player) => player.ShotBuff(this);
    }
}
