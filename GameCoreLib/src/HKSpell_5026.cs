/*
 * Applies the spell's damage to enemies around a dropped stone object. The hit radius comes from
 * the stone's own scale, so resizing the stone resizes the hit area.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 技能5026（火雷）：粒子落地处生成石头（HKHuolei），石头周围的敌人受到技能伤害
/// </summary>
public class HKSpell_5026 : HKSpellDataL
{
    public HKSpell_5026(table_skill _data, HKSpriteL _owner) : base(_data, _owner) { }

    /// <summary>
    /// 石头落下：石头范围内（半径为石头缩放的一半）的敌人受伤
    /// </summary>
    public void ExecuteHurt(GameObject _stone)
    {
        if (null == _stone || null == Owner)
        {
            return;
        }
        Vector3 scale = _stone.transform.localScale;
        // Uses the larger horizontal scale and ignores y. For example, a scale of (3, 1, 2) gives
        // a radius of 1.5.
        float radius = Mathf.Max(scale.x, scale.z) * 0.5f;
        // A 360 degree angle makes the search a full circle around the stone, limited to sprites
        // that are enemies of the owner.
        List<HKSpriteL> targets = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpritesByTransform(_stone.transform, radius, 360f, Owner, HKSpriteDefine.HKSpritePower.Enemy);
        foreach (HKSpriteL target in targets)
        {
            if (null != target)
            {
                CallInjuredFunction(PackageAttackParams(Owner, target));
            }
        }
    }
}
