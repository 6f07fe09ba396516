// Small replacement for the DOTween library (see README.md): the running tweens live on a
// "[DOTween]" object, as in DOTween, whose Update advances them by the host's frame time; Host.Reset
// destroys it and so ends them all.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        static DOTweenComponent runner;

        public static Sequence Sequence()
        {
            return new Sequence();
        }

        /// <summary>True while a tween with this id is alive: playing, or complete and not auto-killed.</summary>
        public static bool IsTweening(object id)
        {
            return runner != null && runner.tweens.Exists(t => Equals(t.id, id));
        }

        public static int Kill(object id, bool complete = false)
        {
            if (runner == null)
            {
                return 0;
            }
            var killed = runner.tweens.FindAll(t => Equals(t.id, id));
            foreach (var tween in killed)
            {
                if (complete)
                {
                    tween.Seek(float.MaxValue);
                }
                Remove(tween);
            }
            return killed.Count;
        }

        internal static void Add(Tween tween)
        {
            if (runner == null)
            {
                var go = new GameObject("[DOTween]");
                Object.DontDestroyOnLoad(go);
                runner = go.AddComponent<DOTweenComponent>();
            }
            runner.tweens.Add(tween);
        }

        internal static void Remove(Tween tween)
        {
            if (runner != null)
            {
                runner.tweens.Remove(tween);
            }
        }
    }

    sealed class DOTweenComponent : MonoBehaviour
    {
        internal readonly List<Tween> tweens = new List<Tween>();

        void Update()
        {
            foreach (var tween in tweens.ToArray())
            {
                // A tween killed by an earlier one's OnComplete this frame is skipped.
                if (!tweens.Contains(tween))
                {
                    continue;
                }
                tween.Advance(Time.deltaTime);
                if (tween.complete && tween.autoKill)
                {
                    DOTween.Remove(tween);
                }
            }
        }
    }
}
