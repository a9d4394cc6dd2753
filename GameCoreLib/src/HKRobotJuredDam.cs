/*
 * Robot whose InjuredDam takes no health off: it only shows the damage number in multi-player PVP
 * and returns true in every case.
 */
using UnityEngine;

/// <summary>
/// 无法攻击的机器人被打计算
/// </summary>
public class HKRobotJuredDam : HKPlayerL
{
	public HKPlayerL palyerTarget;
	public override bool InjuredDam(HKAttackParams _attackParams)
	{
		if (data != null)
		{

			bool isMatched = CommonTools.IsInMorePVP();
			if (isMatched)
			{
				HKDebug.Log("模拟伤害");
				ShowDamInfo(_attackParams.dam);
			}
        }
        return true;
	}
}
