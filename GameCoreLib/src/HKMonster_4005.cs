/*
 * Monster 4005 forwards birth end, initialisation and the start of its death action to
 * HKSpriteMonsterL. Calling RemoveShield has no effect.
 */
using UnityEngine;
using XLua;
using System.Timers;

[Hotfix]
public class HKMonster_4005 : HKSpriteMonsterL
{
    public override void BirthEnd()
    {
        base.BirthEnd();
    }

    public override void Init(HKSpriteData _spriteData, string _localId)
    {
        base.Init(_spriteData, _localId);
    }

    public override void DeadActionStart()
    {
        base.DeadActionStart();
    }

    public void RemoveShield()
    {
       

    }

}
