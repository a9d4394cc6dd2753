/*
 * Lowers the owner's move speed by the integer in the buff's parameter string and adds the same
 * amount back when deleted.
 */
using System;
using UnityEngine;

public class Buff_1998 : HKBuffL
{
    private int value;

    public Buff_1998(table_buff _buffData) : base(_buffData)
    {
    }

    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);
        value = Convert.ToInt32(data.parmams);
        owner.Data.move_speed -= value;
    }

    public override void Delete(HKSpriteL _spriteL)
    {
        owner.Data.move_speed += value;
        base.Delete(_spriteL);
    }
}
