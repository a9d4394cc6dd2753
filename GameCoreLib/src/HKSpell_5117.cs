/*
 * On the attack key frame, every bulletAttackParams entry is scheduled after its delayTime; its
 * callback creates an HKBulletL_5117 from the entry's table row, or logs the failure when the row
 * is missing.
 */
using System.Collections.Generic;

public class HKSpell_5117 : HKSpellDataL
{
	public List<AttackParamsBullet> bulletAttackParams;

	[XLua.Hotfix]
	public override void AttackKeyFrame()
	{
		foreach (AttackParamsBullet bulletAttackParam in bulletAttackParams)
		{
			AttackParamsBullet bullet1 = bulletAttackParam;
			vp_Timer.In(bulletAttackParam.delayTime, delegate
			{
				int bulletId = bullet1.bulletId;
				table_bullet bulletModelById = DataBaseManager<HKBulletDataManager, table_bullet>.GetInstance().GetBulletModelById(bulletId);
				if (bulletModelById == null)
				{
					HKDebug.Log("获取bullet Data 失败", "g", "HKDEBUG");
				}
				else
				{
					// With rotationTarget set, AutoFindTarget runs before the bullet is created,
					// on each delayed firing.
					if (bullet1.rotationTarget)
					{
						AutoFindTarget();
					}
					HKBulletL_5117 hKBulletL_5117 = new HKBulletL_5117(bulletModelById, this, Owner);
					hKBulletL_5117.Execute(bullet1);
				}
			});
		}
	}

	private void BaseAttackKeyFrame()
	{
		base.AttackKeyFrame();
	}
}
