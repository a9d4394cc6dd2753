/*
 * A monster that handles each hit and each piece of buff damage itself, then forwards the same
 * damage to the sprite in m055 when one is set. It ignores networked spell-play messages, and
 * before the base death runs it restores LocalId from the public _localId field.
 */
using UnityEngine;

public class HKMonster_1530 : HKSpriteMonsterL
{
    #region public variables

    public HKSpriteL m055;

    public string _localId; 

    #endregion

    #region public override methods

    public HKMonster_1530()
    {

    }

    public override void SpriteInjured(HKAttackParams _attackParams)
    {
        base.SpriteInjured(_attackParams);

        if (m055 != null)
        {
            m055.SpriteInjured(_attackParams);
        }
    }

    public override void SpriteBuffInjured(HKBuffL _buff, int _dam)
    {
        base.SpriteBuffInjured(_buff, _dam);

        if (m055 != null)
        {
            m055.SpriteBuffInjured(_buff, _dam);
        }
    }

    public override void NetMessage_PlaySpell(int _spellId, HKSpriteL _target, float _angleY)
    {
    }

    public override void Dead()
    {
        // _localId is assigned from outside; if it was never set, LocalId becomes null before the
        // base Dead uses it.
        LocalId = _localId;
        base.Dead();
    }
    #endregion

}
