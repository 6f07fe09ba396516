using System.Collections;
using System.Collections.Generic;
using Brarovik;

namespace Dpuzzle
{
    /// <summary>
    /// The tutorial's progress as the server counts it in steps. A part plays once, when the step
    /// is the one that calls for it, and playing one records it in Played.
    /// </summary>
    public class TutorialManager : Singleton<TutorialManager>
    {
        public const int FriendOrderStep = 20;
        public const int ParadeStep = 30;

        public readonly List<string> Played = new List<string>();

        public int Step { get; private set; }

        public void SetTutorialStep(int step)
        {
            Step = step;
        }

        public void CheckAndPlayParadeTutorial()
        {
            Play("Parade", ParadeStep);
        }

        public IEnumerator StartFriendOrderPartTutorial()
        {
            Play("FriendOrder", FriendOrderStep);
            yield break;
        }

        private void Play(string part, int step)
        {
            if (Step == step && !Played.Contains(part))
            {
                Played.Add(part);
            }
        }
    }
}
