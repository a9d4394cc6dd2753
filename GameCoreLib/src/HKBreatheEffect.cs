/*
 * Makes a set of NGUI widgets fade out and back in on a loop. PlayEffect gathers the widgets and
 * starts the first fade to zero. Each finished tween calls PingPongAlpha, which reads the shared
 * regWidget field to pick the next direction and restarts every widget together. StopEffect
 * removes the tweens and restores maxAlpha.
 */
using System.Collections.Generic;
using UnityEngine;

//呼吸效果
public class HKBreatheEffect : MonoBehaviour
{
    #region 属性
    //时长
    public float durationAlpha = 0.7f;

    //延迟0，透明度
    public float delay_Zero_Alpha = 1;

    //延迟1，透明度
    public float delay_Fill_Alpha = 0;

    /// <summary>
    /// Upper alpha of the cycle; PingPongAlpha compares against it exactly, so a fade-in must end
    /// on this value for the next fade-out to start.
    /// </summary>
    public float maxAlpha = 1;

    public List<UIWidget> widgetList;

    /// <summary>
    /// Shared cursor left on the last widget in widgetList after each loop; PingPongAlpha picks the
    /// direction from that widget alone.
    /// </summary>
    UIWidget regWidget;
    #endregion

    #region 方法

    //播放动画
    public void PlayEffect(params GameObject[] _objArr)
    {
        widgetList = new List<UIWidget>();
        UIWidget widget;
        for (int i = 0; i < _objArr.Length; i++)
        {
            widget = _objArr[i].GetComponent<UIWidget>();
            if (widget != null)
            {
                widgetList.Add(widget);
            }
        }
        TweenAlpha ta;
        for (int i = 0; i < widgetList.Count; i++)
        {
            regWidget = widgetList[i];
            ta = regWidget.GetComponent<TweenAlpha>();
            if (ta == null)
            {
                ta = regWidget.gameObject.AddComponent<TweenAlpha>();
            }
            // Begin tweens from the widget's current alpha, so the first fade starts just below
            // maxAlpha, e.g. 0.99 when maxAlpha is 1.
            regWidget.alpha = maxAlpha - 0.01f;
            ta.SetOnFinished(PingPongAlpha);
            TweenAlpha.Begin(regWidget.gameObject, durationAlpha, 0);
        }
    }
    //停止动画
    public void StopEffect()
    {
        // Returns early when PlayEffect has never run.
        if (widgetList == null)
        {
            return;
        }
        TweenAlpha ta;
        for (int i = 0; i < widgetList.Count; i++)
        {
            regWidget = widgetList[i];
            regWidget.alpha = maxAlpha;
            ta = regWidget.GetComponent<TweenAlpha>();
            if (ta != null)
            {
                DestroyImmediate(ta);
            }
            regWidget.alpha = maxAlpha;
        }
    }
    //透明度往返
    void PingPongAlpha()
    {
        TweenAlpha ta;
        if (regWidget != null)
        {
            if (regWidget.alpha == maxAlpha)
            {
                for (int i = 0; i < widgetList.Count; i++)
                {
                    regWidget = widgetList[i];
                    ta = TweenAlpha.Begin(regWidget.gameObject, durationAlpha, 0);
                    ta.delay = delay_Zero_Alpha;
                }
            }
            else if (regWidget.alpha == 0)
            {
                for (int i = 0; i < widgetList.Count; i++)
                {
                    regWidget = widgetList[i];
                    ta = TweenAlpha.Begin(regWidget.gameObject, durationAlpha, maxAlpha);
                    ta.delay = delay_Fill_Alpha;
                }
            }
        }
    }
    #endregion
}
