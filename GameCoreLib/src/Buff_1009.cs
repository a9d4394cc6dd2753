/*
 * Raises critical by a percentage of a base value. Heroes use the crt from their occupation-level
 * table row; others use current critical. The stored amount is subtracted on Delete.
 */
using UnityEngine;

// 爆击增加
public class Buff_1009 : HKBuffL
{
    private int value = 0;

    // Constructor.
    public Buff_1009(table_buff _buffData) : base(_buffData)
    {

    }

    // 执行
    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);

        int baseCritical = owner.Data.critical;
        if (null != owner as HKHeroL)
        {
            // HERO 类型
            table_occupation_level tableLevel = DataBaseManager<HKOccupationLevellManager, table_occupation_level>.GetInstance().GetOccupationLevelByLevel(owner.Data.occupation, owner.Data.level);
            if (null != tableLevel)
            {
                baseCritical = tableLevel.crt;
            }
        }

        // Example: base 40 with parmams "50" adds 20. float.Parse throws on non-numeric params
        // before any stat changes.
        value = ( int )(baseCritical * (float.Parse(data.parmams) / 100f));
        owner.Data.critical += value;
    }

    // 销毁
    public override void Delete(HKSpriteL _spriteL)
    {
        owner.Data.critical -= value;
        base.Delete(_spriteL);
    }
}
