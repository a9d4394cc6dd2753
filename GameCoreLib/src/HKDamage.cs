using System;

/// <summary>
/// 伤害计算
/// </summary>
public class HKDamage
{
    /// <summary>
    /// 一次伤害
    /// </summary>
    public class DamHandle
    {
        /// <summary>
        /// 伤害值
        /// </summary>
        public long damNum;
    }

    /// <summary>
    /// 攻击者打目标一下的伤害：攻击力减去目标的防御力，乘以攻击者的战斗buff倍数（鼓舞），至少为1
    /// </summary>
    public static DamHandle GetDamage(HKSpriteL _source, HKSpriteL _target)
    {
        long attack = (_source != null && _source.Data != null) ? _source.Data.attack : 0;
        long defence = (_target != null && _target.Data != null) ? _target.Data.defence : 0;
        float multiple = (_source != null && _source.Data != null) ? _source.Data.FightBuffAddtive : 1f;
        return new DamHandle { damNum = Math.Max(1, (long)((attack - defence) * multiple)) };
    }

    /// <summary>
    /// 被_element克制的元素。The cycle order is a guess: each element of the element window's list
    /// (fire, thunder, poison, light, ice, wind) suppresses the next one, and wind suppresses fire.
    /// </summary>
    public static HKSpriteDefine.HKElementDefine GetSuppressElement(HKSpriteDefine.HKElementDefine _element)
    {
        switch (_element)
        {
            case HKSpriteDefine.HKElementDefine.FIRE:
                return HKSpriteDefine.HKElementDefine.THUNDER;
            case HKSpriteDefine.HKElementDefine.THUNDER:
                return HKSpriteDefine.HKElementDefine.POISON;
            case HKSpriteDefine.HKElementDefine.POISON:
                return HKSpriteDefine.HKElementDefine.LIGHT;
            case HKSpriteDefine.HKElementDefine.LIGHT:
                return HKSpriteDefine.HKElementDefine.ICE;
            case HKSpriteDefine.HKElementDefine.ICE:
                return HKSpriteDefine.HKElementDefine.WIND;
            case HKSpriteDefine.HKElementDefine.WIND:
                return HKSpriteDefine.HKElementDefine.FIRE;
        }
        return HKSpriteDefine.HKElementDefine.NONE;
    }
}
