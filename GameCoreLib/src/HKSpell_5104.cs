/*
 * Each entry in bulletAttackParams gets its own callback after its delayTime; the callback fetches
 * the entry's bulletId row from the bullet table and, when found, builds an HKBulletL_5104 from
 * this spell and Owner to execute that entry.
 */
using System.Collections.Generic;

public class HKSpell_5104 : HKSpellDataL
{
	public List<AttackParamsBullet> bulletAttackParams;

	[XLua.Hotfix]
	public override void AttackKeyFrame()
	{
		foreach (AttackParamsBullet bulletAttackParam in bulletAttackParams)
		{
			// The callback reads this per-iteration copy, so each delayed callback keeps its own
			// entry.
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
					if (bullet1.rotationTarget)
					{
						AutoFindTarget();
					}
					HKBulletL_5104 hKBulletL_5104 = new HKBulletL_5104(bulletModelById, this, Owner);
					hKBulletL_5104.Execute(bullet1);
				}
			});
		}
	}

	private void BaseAttackKeyFrame()
	{
		base.AttackKeyFrame();
	}
}
