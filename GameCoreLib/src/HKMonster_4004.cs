/*
 * Monster 4004 passes BirthEnd straight to the base monster class.
 */
using UnityEngine;
using XLua;
[Hotfix]
public class HKMonster_4004 : HKSpriteMonsterL {

    public override void BirthEnd() {
        base.BirthEnd();
    }

}
