/*
 * Hooks completion work onto a DOTween tween held in the tween field. The static Disable switch
 * and the per-instance execute mode decide when ExecuteTween runs: from Start through Statr for
 * OnStart, or from OnEnable for OnEnable, while Awake calls SkipTween when either switch is off.
 * ExecuteTween only attaches OnComplete to tween, so that field has to be assigned before it runs.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;

public class HKUITween : MonoBehaviour
{
    //总开关
    public static bool Disable = false;
    public static HKUITween current;

    public Tween tween = null;
    public enum TweenExecute
    {
        //注册事件即执行
        OnEnable = 1,
        //Start函数执行开始
        OnStart = 2,
        //不执行
        Disable = 9,
        //空执行状态 表示没有动画tweener工作
       None = 100
    }
    public TweenExecute execute = TweenExecute.Disable;
    [HideInInspector]
    public Ease method = Ease.OutExpo;
    // 执行动画使用的时间
    [HideInInspector]
    public float duration = 0.3f;

    [HideInInspector]
    public float delay = 0f;

    [HideInInspector]
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    //是否刷新显示
    public bool isRefersh=false;

    void Awake()
    {
        // Skips for the global switch or the Disable mode; None passes through here.
        if (Disable || execute == TweenExecute.Disable)
        {
            SkipTween();
        }
    }
    /// <summary>
    /// Called from Start, so OnStart tweens run when the component starts.
    /// </summary>
    void Start()
    {
        Statr();
    }
    /// <summary>
    /// Virtual, like OnEnable, ExecuteTween and SkipTween, so a subclass can override it.
    /// </summary>
    public virtual void Statr()
    {
        if (!Disable && execute == TweenExecute.OnStart)
        {
            ExecuteTween();
        }
    }
    public virtual void OnEnable()
    {
        if (!Disable && execute == TweenExecute.OnEnable)
        {
            ExecuteTween();
        }
    }

    /// <summary>
    /// 执行动画过程
    /// </summary>
    public virtual void ExecuteTween()
    {
        tween.OnComplete(
            () =>
            {
                // When isRefersh is set, the completion finds or adds a UIWidget and calls
                // Invalidate(true) on it before any onFinished handlers run.
                if (isRefersh)//刷新显示
                {
                    var widget = GetComponent<UIWidget>();
                    if (widget == null)
                    {
                        widget = gameObject.AddComponent<UIWidget>();
                    }
                    widget.Invalidate(true);
                }
                if (onFinished != null && onFinished.Count > 0)
                {
                    // The onFinished list runs once; current points at this tween while it runs.
                    current = this;
                    EventDelegate.Execute(onFinished);
                    current = null;
                }
            }
        );
    }

    //直接跳过动画
    public virtual void SkipTween()
    {

    }
}
