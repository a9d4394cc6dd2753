// Stand-in for DOTween: settings chained on a tween (completion callback, ease, delay, target, path options) and Kill.
namespace DG.Tweening
{
    public static partial class TweenSettingsExtensions
    {
        /// <summary>Calls action once, when the tween starts (after its delay), before its first step.</summary>
        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onStart = action;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }

        public static T SetTarget<T>(this T t, object target) where T : Tween
        {
            t.target = target;
            return t;
        }

        /// <summary>Path options: a closed path and axis locks are not applied here.</summary>
        public static Tweener SetOptions(this Tweener t, bool closePath, AxisConstraint lockPosition = AxisConstraint.None, AxisConstraint lockRotation = AxisConstraint.None)
        {
            return t;
        }
    }

    public static partial class TweenExtensions
    {
        /// <summary>Stops the tween; with complete, it first jumps to its end and calls OnComplete.</summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            TweenManager.Kill(t, complete);
        }
    }
}
