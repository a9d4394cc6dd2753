/*
 * Tracks the effects its bullets leave on hit targets and destroys them all when the spell ends.
 * The angle and speed ranges are stored with x as the minimum and y as the maximum.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 技能1203：发射圣光子弹（HKBullet_5031），每颗的角度与速度在范围里随机；子弹打中的敌人身上留下特效，
/// 技能结束时清除
/// </summary>
public class HKSpell_1203 : HKSpellDataL
{
    /// <summary>
    /// 子弹角度的范围（x最小，y最大；绕y轴，相对施法者面向）
    /// </summary>
    public Vector2 angleRange;
    /// <summary>
    /// 子弹速度的范围（x最小，y最大）
    /// </summary>
    public Vector2 speedRange;

    private readonly List<GameObject> hitEffects = new List<GameObject>();

    public HKSpell_1203(table_skill _data, HKSpriteL _owner) : base(_data, _owner) { }

    /// <summary>
    /// 记下子弹在_target身上留下的特效
    /// </summary>
    public void AddEffect(HKSpriteL _target, GameObject _effect)
    {
        if (null != _target && null != _effect)
        {
            // Only the effect is kept. The target is checked for null but not stored, so effects
            // are not grouped per target.
            hitEffects.Add(_effect);
        }
    }

    public override void SpellEnd()
    {
        // Base end logic runs before cleanup. Unity's overloaded null check also skips effects
        // that were already destroyed, and the list is emptied for the next cast.
        base.SpellEnd();
        foreach (GameObject effect in hitEffects)
        {
            if (null != effect)
            {
                GameObject.Destroy(effect);
            }
        }
        hitEffects.Clear();
    }
}
