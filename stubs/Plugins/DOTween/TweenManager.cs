// Stand-in for DOTween: the hidden object whose Update steps every live tween in scaled game time.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    internal sealed class TweenManager : MonoBehaviour
    {
        private static readonly List<Tween> tweens = new List<Tween>();
        private static TweenManager runner;

        public static void Add(Tween tween)
        {
            if (runner == null)
            {
                var go = new GameObject("[DOTween]");
                DontDestroyOnLoad(go);
                runner = go.AddComponent<TweenManager>();
            }
            tweens.Add(tween);
        }

        public static int KillTarget(object target, bool complete)
        {
            int count = 0;
            foreach (var tween in tweens.ToArray())
            {
                if (!tween.killed && Equals(tween.target, target))
                {
                    Kill(tween, complete);
                    count++;
                }
            }
            return count;
        }

        // A tween never made (null) or already killed is invalid: DOTween reports it and goes on.
        public static void Kill(Tween tween, bool complete)
        {
            if (tween == null || tween.killed)
            {
                Debug.LogWarning("DOTween: this Tween is null or has been killed and is now invalid");
                return;
            }
            if (complete)
            {
                tween.Complete();
            }
            tween.killed = true;
        }

        private void Update()
        {
            float deltaTime = Time.deltaTime;
            // Tweens made during this step start on the next frame.
            foreach (var tween in tweens.ToArray())
            {
                try
                {
                    tween.Step(deltaTime);
                }
                catch (Exception e)
                {
                    tween.killed = true;
                    Debug.LogException(e);
                }
            }
            tweens.RemoveAll(t => t.killed);
        }
    }
}
