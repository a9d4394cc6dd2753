// Stand-in for DOTween: the eases the game names, and their curves. Unset means DOTween's default, OutQuad.
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease
    {
        Unset,
        Linear,
        OutSine,
        OutExpo,
    }

    internal static class EaseFunctions
    {
        public static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear:
                    return t;
                case Ease.OutSine:
                    return Mathf.Sin(t * Mathf.PI * 0.5f);
                case Ease.OutExpo:
                    return t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
                default:
                    return t * (2f - t);
            }
        }
    }
}
