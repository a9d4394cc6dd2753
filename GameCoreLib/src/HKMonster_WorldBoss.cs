/*
 * A world boss that turns off root motion after base initialization and skips hit reactions and
 * hit rotation. It shows damage numbers only in PVP, then applies normal damage handling.
 */
using UnityEngine;
using LitJson;


public class HKMonster_WorldBoss : HKSpriteMonsterL
{
    private const string HeroLayer = "HKHeroLayer";
    private const string PlayerLayer = "HKPlayerLayer";
    private const string MonsterLayer = "HKSpriteLayer";
    private const string MercenLayer = "HKMercenLayer";

    public override void Init(HKSpriteData _spriteData, string _localId)
    {
        base.Init(_spriteData, _localId);
        // Called after base.Init has done the full setup.
        SetSpriteRootMotion(false);
    }

    public override bool RunAction(string _animationName, float _ratio = 1, bool _isForce = false)
    {
        // Returns exactly what the base call returns.
        if (true == base.RunAction(_animationName, _ratio, _isForce))
        {
            return true;
        }
        return false;
    }

    public override void Idle()
    {
        base.Idle();
    }
    

    public override void InjuredAction(HKAttackParams _attackParams)
    {
    }

    public override void InjuredRotate(HKAttackParams _attackParams)
    {
    }

    /// <summary>
    /// The damage display comes first. base.InjuredDam still runs in every case, and its result is
    /// returned.
    /// </summary>
    public override bool InjuredDam(HKAttackParams _attackParams)
    {
        //只有PVP显示伤害数值
        if (CommonTools.IsInMorePVP())
        {
            ShowDamInfo(_attackParams.dam);
        }

        return base.InjuredDam(_attackParams);
    }
}
