// Small replacement for the DOTween library (see README.md): a tween waits out its delay, then
// moves its value over its duration as the host's frames pass, and fires OnComplete at the end.
using System;
using System.Collections.Generic;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        OutQuad,
        InQuad,
        InCirc,
        OutExpo,
    }

    public abstract class Tween
    {
        internal object id;
        internal float delay;
        internal bool autoKill = true;
        internal TweenCallback onComplete;
        internal bool complete;
        float elapsed;

        internal abstract float Duration { get; }

        /// <summary>Shows the tween at the given seconds after its delay (within its duration).</summary>
        internal abstract void Goto(float position);

        internal void Advance(float deltaTime)
        {
            Seek(elapsed + deltaTime);
        }

        /// <summary>Moves to the given seconds since the tween began, its delay included.</summary>
        internal void Seek(float time)
        {
            if (complete)
            {
                return;
            }
            elapsed = time;
            if (time < delay)
            {
                return;
            }
            float position = Math.Min(time - delay, Duration);
            Goto(position);
            if (position >= Duration)
            {
                complete = true;
                onComplete?.Invoke();
            }
        }
    }

    /// <summary>Moves one value from where it is when the tween starts to its end value.</summary>
    public class Tweener : Tween
    {
        readonly float duration;
        readonly Func<Action<float>> begin;
        Action<float> apply;
        internal Ease ease = Ease.OutQuad;

        internal Tweener(float duration, Func<Action<float>> begin)
        {
            this.duration = duration;
            this.begin = begin;
            DOTween.Add(this);
        }

        internal override float Duration => duration;

        internal override void Goto(float position)
        {
            if (apply == null)
            {
                apply = begin();
            }
            apply(Eased(duration > 0f ? position / duration : 1f));
        }

        float Eased(float t)
        {
            switch (ease)
            {
                case Ease.InQuad:
                    return t * t;
                case Ease.InCirc:
                    return 1f - MathF.Sqrt(1f - t * t);
                case Ease.OutExpo:
                    return t >= 1f ? 1f : 1f - MathF.Pow(2f, -10f * t);
                default:
                    return t * (2f - t);
            }
        }

        internal static Tweener To(Func<float> getter, Action<float> setter, float endValue, float duration)
        {
            return new Tweener(duration, () =>
            {
                float from = getter();
                return t => setter(from + (endValue - from) * t);
            });
        }

        internal static Tweener To(Func<UnityEngine.Vector3> getter, Action<UnityEngine.Vector3> setter, UnityEngine.Vector3 endValue, float duration)
        {
            return new Tweener(duration, () =>
            {
                var from = getter();
                return t => setter(from + (endValue - from) * t);
            });
        }
    }

    /// <summary>Plays the tweens inserted into it, each from its own position on the sequence's time line.</summary>
    public sealed class Sequence : Tween
    {
        readonly List<(float at, Tween tween)> children = new List<(float, Tween)>();

        internal Sequence()
        {
            DOTween.Add(this);
        }

        internal override float Duration
        {
            get
            {
                float duration = 0f;
                foreach (var child in children)
                {
                    duration = Math.Max(duration, child.at + child.tween.delay + child.tween.Duration);
                }
                return duration;
            }
        }

        internal void Insert(float atPosition, Tween tween)
        {
            DOTween.Remove(tween);
            children.Add((atPosition, tween));
        }

        internal override void Goto(float position)
        {
            foreach (var child in children)
            {
                child.tween.Seek(position - child.at);
            }
        }
    }
}
