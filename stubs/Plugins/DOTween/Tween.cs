// Stand-in for DOTween: a tween. It waits its delay, then moves its value from where it is to the end over its duration, eased, one step each frame.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public abstract partial class Tween
    {
        internal object target;
        internal Ease ease = Ease.Unset;
        internal float delay;
        internal float duration;
        internal TweenCallback onComplete;
        internal TweenCallback onStart;
        internal bool killed;
        private float elapsed;
        private float delayElapsed;
        private bool started;

        public bool IsActive()
        {
            return !killed;
        }

        // Reads the start value(s) and returns what sets the value for an eased progress 0..1.
        internal abstract Action<float> Start();

        private Action<float> apply;

        /// <summary>Advances by deltaTime; true once the tween has ended.</summary>
        internal bool Step(float deltaTime)
        {
            if (killed)
            {
                return true;
            }
            // A tween whose engine object was destroyed ends silently, as DOTween's safe mode does.
            var unityTarget = target as UnityEngine.Object;
            if (!ReferenceEquals(unityTarget, null) && unityTarget == null)
            {
                killed = true;
                return true;
            }
            if (delayElapsed < delay)
            {
                delayElapsed += deltaTime;
                if (delayElapsed < delay)
                {
                    return false;
                }
                deltaTime = delayElapsed - delay;
            }
            if (!started)
            {
                started = true;
                apply = Start();
                if (onStart != null)
                {
                    onStart();
                }
            }
            elapsed += deltaTime;
            float t = duration <= 0f ? 1f : Mathf.Clamp01(elapsed / duration);
            apply(EaseFunctions.Evaluate(ease, t));
            if (t >= 1f)
            {
                Complete();
                return true;
            }
            return false;
        }

        internal void Complete()
        {
            if (killed)
            {
                return;
            }
            if (!started)
            {
                started = true;
                apply = Start();
                if (onStart != null)
                {
                    onStart();
                }
            }
            apply(1f);
            killed = true;
            if (onComplete != null)
            {
                onComplete();
            }
        }
    }

    public partial class Tweener : Tween
    {
        private readonly Func<Action<float>> start;

        internal Tweener(object target, float duration, Func<Action<float>> start)
        {
            this.target = target;
            this.duration = duration;
            this.start = start;
            TweenManager.Add(this);
        }

        internal override Action<float> Start()
        {
            return start();
        }
    }
}
