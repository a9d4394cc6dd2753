/*
 * Monster 4003 overrides birth end, init, injury and death, but each override only forwards the
 * call to the HKSpriteMonsterL base. It therefore behaves like the base monster.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class HKMonster_4003 : HKSpriteMonsterL
{
    int currentHitNumber;

    int AttackNumberByDead = 5;



    override public void BirthEnd()
    {
        base.BirthEnd();
    }

    override public void Init(HKSpriteData _spriteData, string _localId)
    {
        base.Init(_spriteData,_localId);
    }



    override public void SpriteInjured(HKAttackParams _attackParams)
    {
        base.SpriteInjured(_attackParams);
    }

    public override void Dead()
    {
        base.Dead();
    }
}
