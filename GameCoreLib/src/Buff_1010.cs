using UnityEngine;

// 速度增加
public class Buff_1010 : HKBuffL
{
    private float value = 0;

    // Constructor.
    public Buff_1010(table_buff _buffData) : base(_buffData)
    {

    }

    // 执行
    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);

        float baseSpeed = owner.Data.move_speed;
        // Heroes scale from the table move speed; others from current speed.
        if (null != owner as HKHeroL)
        {
            // HERO 类型
            table_occupation_level tableLevel = DataBaseManager<HKOccupationLevellManager, table_occupation_level>.GetInstance().GetOccupationLevelByLevel(owner.Data.occupation, owner.Data.level);
            if (null != tableLevel)
            {
                baseSpeed = tableLevel.move_speed;
            }
        }

        // Kept as a float so small base speeds still receive the bonus.
        value = baseSpeed * (float.Parse(data.parmams) / 100f);
        owner.Data.move_speed += value;
    }

    // 销毁
    public override void Delete(HKSpriteL _spriteL)
    {
        // Subtracts the stored amount added in Execute.
        owner.Data.move_speed -= value;
        base.Delete(_spriteL);
    }
}
