/*
 * Chooses the bullet class for a table row: id 5030 and id 5031 each get their own subclass, and
 * any other id gets the plain HKBulletL. Every choice is built from the same table row, spell data
 * and owner.
 */
using UnityEngine;
using XLua;
[Hotfix]
public class HKBulletFactory : HKSingletonMonoBehaviour<HKBulletFactory>
{

    /// <summary>
    ///  创建特定的子弹
    /// </summary>
    /// <param name="tableBulletData"></param>
    /// <param name="_spellBaseDataL"></param>
    /// <param name="_bulletOwner"></param>
    /// <returns></returns>
    public HKBulletL CreateBullet(table_bullet tableBulletData, HKSpellBaseDataL _spellBaseDataL, HKSpriteL _bulletOwner)
    {
        // tableBulletData must be non-null, because its id is read before anything else.
        if (tableBulletData.id == 5030)
        {
            return new HKBullet_5030(tableBulletData, _spellBaseDataL, _bulletOwner);
        }
        else if (tableBulletData.id == 5031)
        {
            return new HKBullet_5031(tableBulletData, _spellBaseDataL, _bulletOwner);
        }
        return new HKBulletL(tableBulletData, _spellBaseDataL, _bulletOwner);
    }
}
