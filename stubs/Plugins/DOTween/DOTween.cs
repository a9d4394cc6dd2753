// Stand-in for DOTween: DOTween.To tweens any value through a getter and a setter.
using System;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening
{
    public static partial class DOTween
    {
        /// <summary>
        /// Returns a plain Tweener, while DOTween returns a TweenerCore, which derives from Tweener
        /// and also carries the typed start and end values.
        /// </summary>
        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return new Tweener(null, duration, () =>
            {
                float from = getter();
                return t => setter(from + (endValue - from) * t);
            });
        }

        public static Tweener To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
        {
            return new Tweener(null, duration, () =>
            {
                int from = getter();
                return t => setter((int)Math.Round(from + ((double)endValue - from) * t));
            });
        }

        public static Tweener To(DOGetter<long> getter, DOSetter<long> setter, long endValue, float duration)
        {
            return new Tweener(null, duration, () =>
            {
                long from = getter();
                return t => setter((long)Math.Round(from + ((double)endValue - from) * t));
            });
        }
    }
}
