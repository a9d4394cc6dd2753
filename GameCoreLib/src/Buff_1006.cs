/*
 * Raises defence by a percentage of a base value. Heroes use the table defence for their
 * occupation and level; anything else uses its current defence. Delete subtracts the stored
 * amount.
 */
using UnityEngine;

// 防御增加

public class Buff_1006 : HKBuffL
{
    private int value = 0;

    // Constructor.
    public Buff_1006(table_buff _buffData) : base(_buffData)
    {

    }

    // 执行
    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);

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

        // Example: base 80 with parmams "10" adds (int)8.0 = 8. Fractions are truncated, so small
        // bases can add 0.
        value = ( int )(baseDefence * (float.Parse(data.parmams) / 100f));
        owner.Data.defence += value;
    }

    // 销毁
    public override void Delete(HKSpriteL _spriteL)
    {
        owner.Data.defence -= value;
        base.Delete(_spriteL);
    }
}
