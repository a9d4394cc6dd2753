/*
 * Trades defence for attack. Params hold two '#'-separated percentages, defence first and attack
 * second. Each percentage applies to a base value: heroes use their occupation-level table row,
 * others use current stats. Both amounts are stored so Delete reverses them exactly.
 */
using UnityEngine;
using System;

// 减防御加攻击
public class Buff_1008 : HKBuffL
{
    private int attack = 0; 
    private int defence = 0;

    // Constructor.
    public Buff_1008(table_buff _buffData) : base(_buffData)
    {

    }

    // 执行
    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);

        string[] Parms = data.parmams.Split(new char[] { '#' });
        // With fewer than two parts, Execute logs and returns, leaving both amounts at 0, so
        // Delete changes nothing.
        if (Parms.Length < 2)
        {
            HKDebug.Error("解析参数数量错误");
            return;
        }

        int baseAttack = owner.Data.attack;
        if (null != owner as HKHeroL)
        {
            // HERO 类型
            table_occupation_level tableLevel = DataBaseManager<HKOccupationLevellManager, table_occupation_level>.GetInstance().GetOccupationLevelByLevel(owner.Data.occupation, owner.Data.level);
            if (null != tableLevel)
            {
                baseAttack = tableLevel.atk;
            }
        }

        // Looks up the same table row a second time, with the same fallback to current defence.
        int baseDefence = owner.Data.defence;
        if (null != owner as HKHeroL)
        {
            // HERO 类型
            table_occupation_level tableLevel = DataBaseManager<HKOccupationLevellManager, table_occupation_level>.GetInstance().GetOccupationLevelByLevel(owner.Data.occupation, owner.Data.level);
            if (null != tableLevel)
            {
                baseDefence = tableLevel.def;
            }
        }

        // Example: params "10#20" with base defence 50 and base attack 100 subtracts 5 defence and
        // adds 20 attack.
        defence = ( int )(baseDefence * (float.Parse(Parms[0]) / 100f));
        attack = ( int )(baseAttack * (float.Parse(Parms[1]) / 100f));

        owner.Data.defence -= defence;
        owner.Data.attack += attack;
    }

    // 销毁
    public override void Delete(HKSpriteL _spriteL)
    {
        owner.Data.defence += defence;
        owner.Data.attack -= attack;
        base.Delete(_spriteL);
    }
}
