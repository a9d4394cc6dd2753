/*
 * Tracks timed full-screen effects per camera and type. AddFullScreenEffect creates or refreshes
 * an entry, and Update drops entries whose time is up or whose camera is gone, then calls their
 * finish callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 全屏特效（如径向模糊）：加在镜头上，持续一段时间后移除，移除时调用回调
/// </summary>
public class HKScreenEffectManager : HKSingletonMonoBehaviour<HKScreenEffectManager>
{
    private class ScreenEffect
    {
        public Camera camera;
        public HKShaderDefine.HKScreenEffectType type;
        public float endTime;
        public Action finish;
    }

    private readonly List<ScreenEffect> effects = new List<ScreenEffect>();

    /// <summary>
    /// 在镜头上显示全屏特效_duration秒；同一镜头上同一种特效再加时重新计时
    /// </summary>
    public void AddFullScreenEffect(Camera _camera, HKShaderDefine.HKScreenEffectType _type, float _duration, Action _finish)
    {
        if (null == _camera)
        {
            return;
        }
        // There is at most one entry per camera and type; re-adding replaces the callback, so the
        // earlier callback is never called.
        ScreenEffect effect = effects.Find(e => e.camera == _camera && e.type == _type);
        if (null == effect)
        {
            effect = new ScreenEffect { camera = _camera, type = _type };
            effects.Add(effect);
        }
        effect.endTime = Time.time + _duration;
        effect.finish = _finish;
    }

    void Update()
    {
        // Walking backwards keeps indices valid after RemoveAt, and an entry added from inside a
        // callback lands past i and waits until the next frame.
        for (int i = effects.Count - 1; i >= 0; i--)
        {
            ScreenEffect effect = effects[i];
            if (null != effect.camera && Time.time < effect.endTime)
            {
                continue;
            }
            effects.RemoveAt(i);
            if (null != effect.finish)
            {
                effect.finish();
            }
        }
    }
}
