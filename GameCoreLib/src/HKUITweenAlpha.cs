/*
 * Fades the attached UIWidget's alpha from `from` to `to` with DOTween, and skipping sets the
 * alpha straight to `to`.
 */
using UnityEngine;
using DG.Tweening;

public class HKUITweenAlpha : HKUITween
{

    [HideInInspector]
    public float from = 1;
    [HideInInspector]
    public float to = 1;

    public override void ExecuteTween()
    {
        var UI = GetComponent<UIWidget>();
        UI.alpha = from;
        // The getter always returns `from`, so the tween starts there whatever the widget's alpha
        // is.
        tween = DOTween.To(() => from
            , _x => UI.alpha = _x
            , to, duration).SetDelay(delay).SetEase(method);        
        base.ExecuteTween();
    }

    public override void SkipTween()
    {
        base.SkipTween();
        GetComponent<UIWidget>().alpha = to;
    }
}
