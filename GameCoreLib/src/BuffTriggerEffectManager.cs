/*
 * Makes buff trigger effects as new GameObjects, keeps them in a list and destroys them when they
 * are cleared.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 场景里可拾取的 buff 触发物（如血腥之地掉落的神符）的管理：放置与清除
/// </summary>
public class BuffTriggerEffectManager : HKSingletonMonoBehaviour<BuffTriggerEffectManager>
{
    private readonly List<BuffTriggerEffect> effects = new List<BuffTriggerEffect>();

    /// <summary>
    /// 在 _position 放一个触发物，带着 _buffData，一直存在直到被清除
    /// </summary>
    public BuffTriggerEffect AddBuffTriggerEffect(object _buffData, Vector3 _position)
    {
        GameObject go = new GameObject("BuffTriggerEffect");
        BuffTriggerEffect effect = go.AddComponent<BuffTriggerEffect>();
        // Init receives the data and the position; the effect's own GameObject is made here and is
        // not pooled.
        effect.Init(_buffData, _position, 0);
        effects.Add(effect);
        return effect;
    }

    /// <summary>
    /// 清除一个触发物；_isReplace 为 true 时是被新的替换（同样销毁）
    /// </summary>
    public void ClearBuffTriggerEffect(BuffTriggerEffect _effect, bool _isReplace)
    {
        if (_effect == null)
        {
            return;
        }
        // An effect not in the list is still destroyed, and Unity's Destroy takes effect at the
        // end of the frame.
        effects.Remove(_effect);
        Destroy(_effect.gameObject);
    }

}
