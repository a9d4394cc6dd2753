/*
 * Runs a spinning attack for duraction seconds. SpellStart clears the stop flag on the animator,
 * schedules the stop trigger for the end of the spin, and starts a repeating timer that calls
 * CalHurt every intervalHurt seconds. CalHurt damages enemies within 4 units and pulls farther
 * movable enemies from the search toward the owner. While the spin lasts, SpellUpdate lets the
 * local hero steer and move with the joystick.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 狂暴回旋1027
/// </summary>
public class HKSpell_1027 : HKPlayerSpell
{
    
    public HKSpell_1027(table_skill _data, HKSpriteL _owner) : base(_data, _owner)
    {
    }

    //狂暴时间
    public float duraction = 4.3f;
    //制造伤害的间隔时间
    public float intervalHurt = 0.3f;

    public HKSpell_1027(table_skill _data, HKSpriteL _owner,string scriptName)
        : base(_data, _owner, scriptName)
    {

    }

    public override void SpellStart()
    {
        base.SpellStart();
        // Cleared first so the spin animation runs until the delayed trigger below stops it.
        owner.HKAnimator.SetBool("liufeng_stop", false);
        //狂暴时间
        vp_Timer.In(duraction, delegate()
        {
            // The owner may be gone when the timer fires; in that case the animation is left
            // alone.
            if (null != owner.HKTransform)
            {
                owner.HKAnimator.SetTrigger("liufeng_stop");
            }
            
        });
        // With the defaults, 4.3 / 0.3 is about 14.33, which truncates to 14 damage ticks.
        int count = (int)(duraction / intervalHurt);
        vp_Timer.In(0,delegate(object a)
        {
            HKDebug.Log("计算伤害", "g", "HKDEBUG");
            CalHurt();
        },null, count, intervalHurt);
    }

    /// <summary>
    /// 计算伤害
    /// </summary>
    public void CalHurt()
    {
        // The owner's transform can be gone by the time a tick fires; the tick then does nothing.
        if (null == owner.HKTransform)
        {
            return;
        }
        //锁定目标
        List<HKSpriteL> findSprites = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance()
        .FindSpritesByTransform(owner.HKTransform, 0, 6f, 180, owner, HKSpriteDefine.HKSpritePower.Enemy);
        // The search reaches beyond the 4-unit hit distance checked below; enemies in that outer
        // band are pulled instead of hit.
        if (findSprites == null || findSprites.Count <= 0)
        {
            return;
        }
        foreach (var item in findSprites)
        {
            if (null == item)
            {
                continue;
            }
            float dis = Vector3.Distance(Owner.HKTransform.position, item.HKTransform.position);
            if (dis <= 4)
            {
                HKAttackParams attackParams = PackageAttackParams(owner, item);
                attackParams.hitBackDuration = 0.3f;
                attackParams.hitBackSpeed = 1f;
                attackParams.hitDirection = (item.HKTransform.position - Owner.HKTransform.position).normalized;
                attackParams.IsShakeScreen = false;
                CallInjuredFunction(attackParams);
            }
            else
            {
                // Only non-static sprites with m_type below 3 are pulled: each turns to face the
                // owner and is then moved along its new forward with MoveByTime.
                if(!item.Data.IsStatic && item.Data.m_type < 3)
                {
                    item.HKTransform.LookAt(Owner.HKTransform);
                    HKToolsUtil.MoveByTime(item.gameObject, 0.3f, 4f, item.HKTransform.forward);
                }
		        
            }
        }
    }
    



    #region ClientLogic2.0Modify

    public override void SpellUpdate()
    {
        base.SpellUpdate();
        //修改来自于 Update中的一段代码,为了兼容自动寻路功能
        //控制移动速度
        if (HKJoystickListener.joystickAngle != 0 && ReferenceEquals(owner, HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero))
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Rotate(HKJoystickListener.joystickAngle + HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().myRotation, true);
            HKToolsUtil.MoveControl(owner.gameObject, 2.6f, owner.HKTransform.forward);
        }
    }

    #endregion
}
