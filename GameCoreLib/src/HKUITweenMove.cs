/*
 * Moves the transform's local position from `from` to `to` with DOTween, and skipping places it
 * directly at `to`.
 */
using UnityEngine;
using DG.Tweening;

public class HKUITweenMove : HKUITween
{

    [HideInInspector]
    public Vector3 from;
    [HideInInspector]
    public Vector3 to;
    public override void ExecuteTween()
    {
        // DOLocalMove starts from the current local position, so the transform is placed at `from`
        // first.
        transform.localPosition = from;
        tween = transform.DOLocalMove(to, duration);        
        tween.SetDelay(delay);
        tween.SetEase(method);
        base.ExecuteTween();
    }

    public override void SkipTween()
    {
        base.SkipTween();
        transform.localPosition = to;
    }

}
