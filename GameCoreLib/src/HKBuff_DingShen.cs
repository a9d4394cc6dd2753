/*
 * Only logs a message on Execute; BuffUpdate and Delete are empty and skip the base class's
 * methods, including base.Delete.
 */
using UnityEngine;

public class HKBuff_DingShen : HKBuffL
{
    public HKBuff_DingShen(table_buff _buffData)
        : base(_buffData)
    {
    }

    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);
        HKDebug.Log("定身技能执行");
    }

    public override void BuffUpdate(float updateTime)
    {
    }

    public override void Delete(HKSpriteL _spriteL)
    {
    }
}
