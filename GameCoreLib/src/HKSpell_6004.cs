/*
 * Shows a target circle around the owner when the spell starts, and ends the stun on each hit
 * target two seconds after it is damaged.
 */
using UnityEngine;

#region Class: HKSpell_6004  技能模板
/**
   * Summary: 
   * HKSpell_6004 原英雄替身的所使用的技能，需继承自 HKSpellDataL 
   */
public class HKSpell_6004 : HKSpellDataL
{
    public HKSpell_6004(table_skill _data, HKSpriteL _owner) : base(_data, _owner) { }

    public override void SpellStart() {
        
        base.SpellStart();

        HKEffectDataBase effData = new HKEffectDataBase
        {
            path = "FX/CH/COM/FX_CH_Com_Target_Yuan",
            IsRelativelyCoordinate = true,
            relativelybindLocalAngle = true,
        };

        GameObject effect = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect (  effData, Owner.gameObject);

        // Scaled six times on x and z and left at 1 on y, then despawned 0.8 seconds later.
        effect.transform.localScale = new Vector3(6f, 1f, 6f);

        vp_Timer.In(0.8f,
           delegate ()
           {

            HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().SafeDespawnEffect(effect);
           });
    }
    public override void CallInjuredFunction(HKAttackParams _attackParams)
    {
        // 执行批次伤害，子类使用
        base.CallInjuredFunction(_attackParams);

        if (_attackParams.target != null)
        {
            // The timer callback captures this local rather than _attackParams; two seconds after
            // the base damage call, StunEnd is called on that sprite.
            HKSpriteL targetSpriteL = _attackParams.target;
            
            vp_Timer.In(2, delegate ()
            {
                if (null != targetSpriteL)
                {
                    targetSpriteL.StunEnd();
                }
            });
        }
    }
}
#endregion
