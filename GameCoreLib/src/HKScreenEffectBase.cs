/*
 * A timed switch for a screen effect. Begin records the type and duration and enables the
 * component, Update counts elapsed time only while enabled, and End disables it, which also stops
 * the counting.
 */
using UnityEngine;

/// <summary>
/// 全屏效果的基类：效果类型、持续时间；到时结束。
/// </summary>
public class HKScreenEffectBase : MonoBehaviour
{
    /// <summary>
    /// 效果类型
    /// </summary>
    public HKShaderDefine.HKScreenEffectType effectType;

    /// <summary>
    /// 持续时间（秒），不大于 0 时一直保持
    /// </summary>
    public float time;

    /// <summary>
    /// 已经过的时间
    /// </summary>
    protected float passTime;

    public virtual void Begin(HKShaderDefine.HKScreenEffectType _type, float _time)
    {
        effectType = _type;
        time = _time;
        passTime = 0;
        enabled = true;
    }

    public virtual void End()
    {
        enabled = false;
    }

    protected virtual void Update()
    {
        if (time <= 0)
        {
            return;
        }
        // Example: time 2 at 60 fps ends after about 120 frames.
        passTime += Time.deltaTime;
        if (passTime >= time)
        {
            End();
        }
    }
}
