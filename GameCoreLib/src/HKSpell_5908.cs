/*
 * Fires one HKBulletL_5027 for every AttackParamsBullet in bulletAttackParams at each attack
 * keyframe, in the same flow as spell 5906: look up the bullet record by bulletId, call
 * AutoFindTarget when rotationTarget is set, build the bullet with this spell and its owner, then
 * hand the entry to Execute. No code in this class fills the list.
 */
using System.Collections.Generic;

#region Class: HKSpell_5908  发射水炮
/**
   * Summary: 
   * HKSpell_5908 原英雄替身的所使用的技能，需继承自 HKSpellDataL 
   */
public class HKSpell_5908 : HKSpellDataL
{
    #region Field: Params Data
    public List<AttackParamsBullet> bulletAttackParams = new List<AttackParamsBullet>();
    #endregion

    public HKSpell_5908(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName) { }

    #region Function: SpellStart() 技能开始执行
    public override void SpellStart()
    {
        base.SpellStart();
    }
    #endregion

    #region Function: void AttackKeyFrame() 攻击关键帧
    public override void AttackKeyFrame()
    {
        foreach (var attackParamsBullet in bulletAttackParams)
        {
            AttackParamsBullet param = attackParamsBullet;

            int bulletId = param.bulletId;

            table_bullet bulletSkillData =
                   DataBaseManager<HKBulletDataManager, table_bullet>.GetInstance().GetBulletModelById(bulletId);

            // A failed lookup logs and leaves the whole method, skipping every remaining entry.
            if (bulletSkillData == null)
            {
                HKDebug.Log("获取bullet Data 失败", HKDebug.HKDebugType.g);
                return;
            }

            if (param.rotationTarget)
            {
                AutoFindTarget();
            }
            //创建子弹逻辑
            HKBulletL_5027 hkBulletL = new HKBulletL_5027(bulletSkillData, this, Owner);

            // 技能参数转换成专用子弹参数， 启动子弹行为
            hkBulletL.Execute(param);
        }
    }
    #endregion
}
#endregion
