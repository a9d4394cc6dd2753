/*
 * A hero variant that only runs its per-frame update while in the Light player state and does
 * nothing on injury, hit reactions, stun or stun end. Init sets the Light state and a default
 * attack distance of 10 after the base setup. InstallSpellDataById files each loaded spell in the
 * shared spellShortKeys map under a key taken from a fixed id table. Normal attacks are kept
 * sorted by descending combo index, and on every other key only the first spell keeps its
 * cooldown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[XLua.Hotfix]
public class HKHolyL : HKHeroL
{
    public HKHolyL()
    {
    }

    public override void Init(HKSpriteData _spriteData, string _localId)
    {
        base.Init(_spriteData, _localId);
        currentPlayerState = HKSpriteDefine.HKPlayerState.Light;
        DefaultAttackDistance = 10;
    }

    public override void Update()
    {
        // Any other state skips the base update entirely, so the sprite does nothing until it is
        // back in Light.
        if (currentPlayerState != HKSpriteDefine.HKPlayerState.Light)
        {
            return;
        }
        base.Update();
    }

    public override void SpriteInjured(HKAttackParams _attackParams)
    {
        return;
    }

    public override void InjuredAction(HKAttackParams _attackParams)
    {
        return;
    }
    public override HKSpellDataL InstallSpellDataById(int _spellId)
    {
        //基础装载
        HKSpellDataL spellData = base.InstallSpellDataById(_spellId);
        // A null from the base loader is passed straight back, and nothing is added to the key
        // map.
        if (spellData == null)
        {
            return null;
        }

        //存储到技能快捷键链表中。。。。。。。。
        spellData.SpellShortKey = GetSpellShortKeyById_Temp(_spellId);

        // The list for a key is created on first use, so every key present in spellShortKeys maps
        // to a non-null list.
        List<HKSpellDataL> spellList;
        if (!spellShortKeys.TryGetValue(spellData.SpellShortKey, out spellList))
        {
            spellList = new List<HKSpellDataL>();
            spellShortKeys.Add(spellData.SpellShortKey, spellList);
        }

        foreach (HKSpellDataL _spell in spellList)
        {
            if (_spell == null)
            {
                continue;
            }

            // A spell id already stored under this key returns null, so installing the same id
            // twice leaves the list unchanged.
            if (_spell.Data.id == _spellId)
            {
                return null;
            }
        }
        //加入链表。并且遍历
        spellList.Add(spellData);

        if (spellData.SpellShortKey == HKSpellDefine.SpellShortKey.NormalAttack)
        {
            // Sorts by descending combo_index; for example, indices 1, 3, 2 end up ordered 3, 2,
            // 1.
            spellList.Sort((_one, _other) =>
            {
                return _other.Data.combo_index.CompareTo(_one.Data.combo_index);
            });
        }
        else
        {
            for (int i = 0; i < spellList.Count; i++)
            {
                HKSpellDataL _spell = spellList[i];
                if (_spell == null)
                {
                    continue;
                }

                // Position 0 keeps its cooldown and later entries get IsCdZero true; the index
                // counts null slots too, so a null at position 0 leaves no entry with IsCdZero
                // false.
                _spell.IsCdZero = (i == 0) ? false : true;
            }
        }

        return spellData;
    }

    #region 临时函数

    /// <summary>
    /// Ids 1016 to 1019 all map to NormalAttack and each other listed id maps to one key. Any
    /// unlisted id returns None, and InstallSpellDataById still stores that spell under None.
    /// </summary>
    private HKSpellDefine.SpellShortKey GetSpellShortKeyById_Temp(int _id)
    {
        switch (_id)
        {
            case 1016:
            case 1017:
            case 1018:
            case 1019:
                return HKSpellDefine.SpellShortKey.NormalAttack;

            case 1303:
                return HKSpellDefine.SpellShortKey.Spell01;

            case 1103:
                return HKSpellDefine.SpellShortKey.Spell02;

            case 1503:
                return HKSpellDefine.SpellShortKey.spell00;

            case 1203:
                return HKSpellDefine.SpellShortKey.Spell03;
        }
        return HKSpellDefine.SpellShortKey.None;
    }

    #endregion 临时函数

    public override void Stun()
    {
        return;
    }

    public override void StunEnd()
    {
        return;
    }
}
