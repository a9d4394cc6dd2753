/*
 * Base for timed shader-swap effects on a component. Begin sets the duration and enables the
 * component so Update runs. Update counts time while enabled and calls End once the duration has
 * passed. End disables the component and calls OnEnd. Example: Begin(2) ends after frames adding
 * up to 2 s. Begin(0) keeps the effect until End is called directly.
 */
using UnityEngine;

/// <summary>
/// 换 shader 效果的基类：作用的物体、持续时间；到时结束。
/// </summary>
public class HKChangeShaderBase : MonoBehaviour
{
    /// <summary>
    /// 持续时间（秒），不大于 0 时一直保持
    /// </summary>
    public float time;

    /// <summary>
    /// 已经过的时间
    /// </summary>
    protected float passTime;

    /// <summary>
    /// 效果结束时通知
    /// </summary>
    public System.Action<HKChangeShaderBase> OnEnd;

    public virtual void Begin(float _time)
    {
        time = _time;
        // Reset so calling Begin again restarts the full duration.
        passTime = 0;
        enabled = true;
    }

    public virtual void End()
    {
        // Disabled before notifying, so Update stops counting even if OnEnd restarts nothing.
        enabled = false;
        if (OnEnd != null)
        {
            OnEnd(this);
        }
    }

    protected virtual void Update()
    {
        if (time <= 0)
        {
            return;
        }
        passTime += Time.deltaTime;
        if (passTime >= time)
        {
            End();
        }
    }
}
