/*
 * Fires one HKBulletL_5027 for every entry in bulletAttackParams at each attack keyframe. Each
 * entry's bulletId is looked up in the bullet table, a bullet is built with this spell and the
 * owner, and Execute starts it with that entry. Nothing in this class adds to the list, so with no
 * entries the keyframe fires nothing.
 */
using System.Collections.Generic;

#region Class: HKSpell_5906 

public class HKSpell_5906 : HKSpellDataL
{
    #region Field: Params Data
    public List<AttackParamsBullet> bulletAttackParams = new List<AttackParamsBullet>();
    #endregion

    public HKSpell_5906(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName) { }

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

            // 根据编号获取子弹数据
            int bulletId = param.bulletId;

            table_bullet bulletSkillData =
                   DataBaseManager<HKBulletDataManager, table_bullet>.GetInstance().GetBulletModelById(bulletId);

            // A missing bullet record logs and returns, so entries later in the list are not fired
            // either.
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
