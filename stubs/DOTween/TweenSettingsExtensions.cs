// Small replacement for the DOTween library (see README.md): the settings the code chains on a
// tween, and Play. Tweens play as soon as they are made, so Play leaves a playing tween as it is.
namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetId<T>(this T t, object id) where T : Tween
        {
            t.id = id;
            return t;
        }

        /// <summary>Recycling only reuses tween objects in DOTween; it changes nothing here.</summary>
        public static T SetRecyclable<T>(this T t, bool recyclable = true) where T : Tween
        {
            return t;
        }

        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween
        {
            t.autoKill = autoKillOnCompletion;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tweener
        {
            t.ease = ease;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static Sequence Insert(this Sequence s, float atPosition, Tween t)
        {
            s.Insert(atPosition, t);
            return s;
        }
    }

    public static class TweenExtensions
    {
        public static T Play<T>(this T t) where T : Tween
        {
            return t;
        }
    }
}
