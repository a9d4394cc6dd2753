/*
 * A monster type whose constructor and overrides only call into HKSpriteMonsterL, so its init,
 * death and birth-end behaviour is exactly that of the base class.
 */
using UnityEngine;

/// <summary>
/// 地裂小怪
/// </summary>
public class HKMonster_4001 : HKSpriteMonsterL
{
    public HKMonster_4001()
    {

    }

    public override void Init(HKSpriteData _spriteData, string _localId)
    {
        base.Init(_spriteData, _localId);
    }

    #region public override methods

    public override void Dead()
    {
        base.Dead();
    }

    public override void BirthEnd()
    {
        base.BirthEnd();
    }

    #endregion
}
