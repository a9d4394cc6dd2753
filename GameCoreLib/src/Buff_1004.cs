/*
 * Lowers the owner's attack by a percentage of its current attack, and gives the same stored
 * amount back on Delete.
 */
using UnityEngine;
using System;

// 非魔攻减属性
public class Buff_1004 : HKBuffL
{
    private int value = 0;

    // Constructor.
    public Buff_1004(table_buff _buffData) : base(_buffData)
    {

    }

    // 执行
    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);
        // Example: attack 200 with parmams "15" gives (int)(200 * 0.15) = 30, and the cast
        // truncates.
        value = ( int )(owner.Data.attack * (System.Convert.ToInt32(data.parmams) / 100f));
        owner.Data.attack -= value;
    }

    // 销毁
    public override void Delete(HKSpriteL _spriteL)
    {
        owner.Data.attack += value;
        base.Delete(_spriteL);
    }
}
