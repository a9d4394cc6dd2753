/*
 * A hero variant that only updates while in the Human player state. When it installs a spell, it
 * reads the shortcut key index from the HKSpellNetData singleton's entry for that spell id and
 * turns it into a key with TranslateIndexToShortKey. It then files the spell in spellShortKeys the
 * same way as other heroes. On keys other than NormalAttack, the first spell also gets a RunTimeCD
 * equal to the average cool_time of the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[XLua.Hotfix]
public class HKHumanL : HKHeroL
{
    public HKHumanL()
    {
    }

    public override void Init(HKSpriteData _spriteData, string _localId)
    {
        base.Init(_spriteData, _localId);
        currentPlayerState = HKSpriteDefine.HKPlayerState.Human;
    }

    public override void Update()
    {
        if (currentPlayerState != HKSpriteDefine.HKPlayerState.Human)
        {
            return;
        }
        base.Update();
    }

    public override HKSpellDataL InstallSpellDataById(int _spellId)
    {
        HKSpellDataL spellData = base.InstallSpellDataById(_spellId);
        if (spellData == null)
        {
            HKDebug.Log("获取不到主角技能 id = " + _spellId, "g");
            return null;
        }


        HKSpellItemData _itemFromJsonData = null;
        // An id missing from the net data returns null even though the base loader already
        // succeeded.
        if (!HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().m_spellData.TryGetValue(_spellId, out _itemFromJsonData))
        {
            return null;
        }

        int _index = _itemFromJsonData.key;
        HKSpellDefine.SpellShortKey _shortKey = HKSpellDefine.TranslateIndexToShortKey(_index);
        // An index with no matching key is logged as an error, and the spell is not stored under
        // any key.
        if (_shortKey == HKSpellDefine.SpellShortKey.None)
        {
            HKDebug.Error("获取不到技能" + _spellId + "快捷键信息");
            return null;
        }
        spellData.SpellShortKey = _shortKey;

        //存储到技能快捷键链表中。。。。。。。。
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

            // A duplicate id under the same key returns null and leaves the list unchanged.
            if (_spell.Data.id == _spellId)
            {
                return null;
            }
        }
        //加入链表。并且遍历
        spellList.Add(spellData);

        if (spellData.SpellShortKey == HKSpellDefine.SpellShortKey.NormalAttack)
        {
            spellList.Sort((_one, _other) =>
            {
                return _other.Data.combo_index.CompareTo(_one.Data.combo_index);
            });
        }
        else
        {
            // Non-null entries add their cool_time to the sum, but the divisor below is the full
            // list count. For example, cool times 4 and 6 give a RunTimeCD of 5.
            float _totalCdTime = 0;
            for (int i = 0; i < spellList.Count; i++)
            {
                HKSpellDataL _spell = spellList[i];
                if (_spell == null)
                {
                    continue;
                }
                _spell.IsCdZero = (i == 0) ? false : true;
                _totalCdTime += _spell.Data.cool_time;
            }
            if (spellList.Count > 0)
            {
                // Only the first entry receives the average; the others were flagged IsCdZero in
                // the loop above.
                HKSpellDataL _spell = spellList[0];
                _spell.RunTimeCD = (_totalCdTime / spellList.Count);
                HKDebug.Log("技能 = " + _spell.Data.id + "    avg cd time = " + _spell.RunTimeCD, "g");

            }
        }

        return spellData;
    }
}
