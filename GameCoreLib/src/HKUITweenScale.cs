/*
 * Scales the transform from `from` to `to` with DOTween; skipping sets the scale to `to`. Both
 * ends default to unit scale.
 */
using UnityEngine;
using DG.Tweening;

public class HKUITweenScale : HKUITween
{
    [HideInInspector]
    public Vector3 from = Vector3.one;

    [HideInInspector]
    public Vector3 to = Vector3.one;


    public override void ExecuteTween()
    {
        // DOScale starts from the current scale, so the transform is set to `from` first.
        transform.localScale = from;
        tween = transform.DOScale(to, duration);
        tween.SetDelay(delay);
        tween.SetEase(method);
        base.ExecuteTween();
    }


    public override void SkipTween()
    {
        base.SkipTween();
        transform.localScale = to;
    }
}
