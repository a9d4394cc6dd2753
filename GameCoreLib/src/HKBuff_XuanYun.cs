/*
 * Overrides Execute, BuffUpdate and Delete without calling the base versions; only Delete does
 * anything, and it just logs a message.
 */
using UnityEngine;

public class HKBuff_XuanYun : HKBuffL
{
    public HKBuff_XuanYun(table_buff _buffData)
        : base(_buffData)
    {
    }

    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
    }

    public override void BuffUpdate(float updateTime)
    {
    }

    public override void Delete(HKSpriteL _spriteL)
    {
        HKDebug.Log("眩晕buff时间到");
    }
}
