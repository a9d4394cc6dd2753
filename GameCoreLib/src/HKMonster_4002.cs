/*
 * A monster type that overrides init, birth, the start and end of the death action, and birth end.
 * Each override only calls the HKSpriteMonsterL version, so the type adds no behaviour of its own.
 */
using UnityEngine;

/// <summary>
/// 冰川1所有boss使用
/// </summary>
public class HKMonster_4002 : HKSpriteMonsterL
{
    public HKMonster_4002()
    {

    }

    public override void Init(HKSpriteData _spriteData, string _localId)
    {
        base.Init(_spriteData, _localId);
    }

    public override void Birth()
    {
        base.Birth();
    }

    public override void DeadActionStart()
    {
        base.DeadActionStart();
    }

    public override void DeadActionEnd()
    {
        base.DeadActionEnd();
    }

    public override void BirthEnd()
    {
        base.BirthEnd();
    }
}
