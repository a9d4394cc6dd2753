/*
 * Schedules one delayed bullet per entry in bulletAttackParams on the attack key frame. Each timer
 * callback looks up that bullet's table data and fires an HKBulletL_5009 with this spell and its
 * Owner.
 */
using System.Collections.Generic;

public class HKSpell_5075 : HKSpellDataL
{
    public List<AttackParamsBullet> bulletAttackParams;
    
    public override void AttackKeyFrame()
    {
        foreach (var bullet in bulletAttackParams)
        {
            var b = bullet;
            vp_Timer.In(bullet.delayTime, () =>
            {
                var bulletId = b.bulletId;
                var bulletData = DataBaseManager<HKBulletDataManager, table_bullet>.GetInstance()
                    .GetBulletModelById(bulletId);
                if (bulletData == null)
                {
                    HKDebug.Log("获取bullet Data 失败");
                    // Only this bullet is skipped; other scheduled bullets still fire.
                    return;
                }
                
                // Retargeting runs when the timer fires, after delayTime, not when it is
                // scheduled.
                if (b.rotationTarget)
                {
                    AutoFindTarget();
                }

                HKBulletL_5009 hkBullet = new HKBulletL_5009(bulletData, this, Owner);
                hkBullet.Execute(b);
            });
        }
    }
}
