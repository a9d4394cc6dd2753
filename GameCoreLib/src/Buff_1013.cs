/*
 * A shield that stores an absorb amount parsed from params on Execute. HurtShild subtracts
 * incoming damage and removes the buff by id once the amount reaches zero or below.
 */
using UnityEngine;

// 护盾(换算成具体的护盾值,在伤害计算之后执行)
public class Buff_1013 : HKBuffL
{
    //当前的护盾值
    public      long        shieldValue         = 0;        

    // Constructor.
    public Buff_1013(table_buff _buffData) : base(_buffData)
    {
    }

    // 执行
    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);

        //获取的对应的数值
        if ( long.TryParse(data.parmams, out shieldValue) )
        {
            HKDebug.Log("增加了护盾，获取护盾值 = " + shieldValue);
        }
    }

    //护盾抵消伤害
    public long HurtShild(long _shield)
    {
        this.shieldValue -= _shield;

        if ( this.shieldValue <= 0 )
        {
            owner.SpriteBuff.RemoveBuff(data.id);
        }
        else
        {
            HKDebug.Log("护盾抵消伤害 = " + _shield);
        }

        // The return can be negative: a shield of 50 hit by 80 returns -30, the part not absorbed.
        return this.shieldValue;
    }
}
