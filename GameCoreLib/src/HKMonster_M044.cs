/*
 * Monster M044 turns gravity off before its birth plays and back on before birth end is handled by
 * the base.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class HKMonster_M044 : HKSpriteMonsterL
{
    /// <summary>
    /// 出生开始时刷新
    /// </summary>
    public override void Birth()
    {
        isGravity = false;
        base.Birth();
    }

    /// <summary>
    /// 出生结束时刷新
    /// </summary>
    public override void BirthEnd()
    {
        isGravity = true;
        base.BirthEnd();
    }
}
