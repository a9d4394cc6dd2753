/*
 * Applies a fixed health change per tick to the buff's owner: once when the buff executes and
 * again on every BuffUpdate, skipping owners that are already dead.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class Buff_1001 : HKBuffL
{
    private int value;

    public Buff_1001(table_buff _buffData)
        : base(_buffData)
    {

    }

    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);

        //通过buff表中的参数得到每次tick的数值
        //parmams 表示 每次tick 扣除或增加的生命量
        value = System.Convert.ToInt32(data.parmams);

        doit();
    }

    void doit()
    {
        if (owner.IsDead())
        {
            return;
        }
        owner.SpriteBuffInjured(this, value);
    }

    public override void BuffUpdate(float updateTime)
    {
        base.BuffUpdate(updateTime);

        doit();
    }
}
