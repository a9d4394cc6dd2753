/*
 * Raises attack by a percentage of a base value. Heroes use the attack from their occupation-level
 * table row; other sprites, or heroes with no row, use their current attack.
 */
using UnityEngine;

// 攻击力增加

public class Buff_1005 : HKBuffL
{
    private int value = 0;

    // Constructor.
    public Buff_1005(table_buff _buffData) : base(_buffData)
    {

    }

    // 执行
    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);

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

        // Example: base 120 with parmams "25" adds 30. Delete subtracts this stored value, not a
        // recomputed one, so it takes back exactly what was added.
        value = ( int )(baseAttack * (float.Parse(data.parmams) / 100f));
        owner.Data.attack += value;
    }

    // 销毁
    public override void Delete(HKSpriteL _spriteL)
    {
        owner.Data.attack -= value;
        base.Delete(_spriteL);
    }
}
