using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 主角技能的网络数据：服务器下发的已学技能（等级、装配的快捷键）、主动技能列表、变身技能、技能点恢复倒计时，
/// 以及技能快捷键是否可用
/// </summary>
public class HKSpellNetData : HKSingletonMonoBehaviour<HKSpellNetData>
{
    /// <summary>
    /// 已学技能：技能id -> 等级与快捷键
    /// </summary>
    public Dictionary<int, HKSpellItemData> m_spellData = new Dictionary<int, HKSpellItemData>();

    /// <summary>
    /// 已学技能按下发顺序排成的列表（技能界面默认选第一个）
    /// </summary>
    public List<KeyValuePair<int, HKSpellItemData>> m_spellItemList = new List<KeyValuePair<int, HKSpellItemData>>();

    /// <summary>
    /// 快捷键序号 -> 装配在上面的技能id
    /// </summary>
    public Dictionary<int, int> m_keyDic = new Dictionary<int, int>();

    /// <summary>
    /// 本职业的主动技能id（按解锁顺序）
    /// </summary>
    public List<int> m_zhudongSpellList = new List<int>();

    /// <summary>
    /// 天赋（被动）技能id
    /// </summary>
    public List<int> m_passiveSpellList = new List<int>();

    /// <summary>
    /// 变身id -> 该形态的主动技能id
    /// </summary>
    public Dictionary<int, List<int>> m_bianShenSpellDic = new Dictionary<int, List<int>>();

    /// <summary>
    /// 技能id -> 升一级增加的战斗力（服务器给出）
    /// </summary>
    public Dictionary<int, int> m_addPowerDic = new Dictionary<int, int>();

    /// <summary>
    /// 新装配技能的快捷键序号（大于等于3时技能界面在那个键上播一次特效，然后置0）
    /// </summary>
    public int m_spellInlayKey;

    /// <summary>
    /// 距下一个技能点恢复的秒数（技能界面每秒减一）
    /// </summary>
    public int m_updateTimeSkillPoint;

    /// <summary>
    /// 技能快捷键是否可用，不可用时点击给出 m_shortKeyDisableMsg
    /// </summary>
    public bool m_shortKeyEnable = true;
    public string m_shortKeyDisableMsg = string.Empty;

    /// <summary>
    /// 设置技能快捷键是否可用；不可用时可带一句提示
    /// </summary>
    public void SetShortKeyState(bool _enable, string _msg = "")
    {
        m_shortKeyEnable = _enable;
        // A null message is stored as empty, so readers never see null here.
        m_shortKeyDisableMsg = _msg ?? string.Empty;
    }

    public void Clear()
    {
        m_spellData.Clear();
        m_spellItemList.Clear();
        m_keyDic.Clear();
        m_zhudongSpellList.Clear();
        m_passiveSpellList.Clear();
        // m_spellInlayKey goes back to 0, so no slot effect is left pending after a reset.
        m_spellInlayKey = 0;
    }

    /// <summary>
    /// 已学技能的数据，没学过返回null
    /// </summary>
    public HKSpellItemData GetSpellItemDataById(int _spellId)
    {
        HKSpellItemData data;
        m_spellData.TryGetValue(_spellId, out data);
        return data;
    }

    /// <summary>
    /// 装在快捷键 _key 上的技能id，没有返回0
    /// </summary>
    public int GetKeyInlaySpellId(int _key)
    {
        int spellId;
        if (m_keyDic.TryGetValue(_key, out spellId))
        {
            return spellId;
        }
        return 0;
    }

    /// <summary>
    /// 变身形态 _turnedId 的主动技能，没有时是空表
    /// </summary>
    public List<int> GetBianShenZhuDongSkill(int _turnedId)
    {
        List<int> list;
        if (m_bianShenSpellDic.TryGetValue(_turnedId, out list))
        {
            // A hit returns the stored list itself, so changes to it affect the map.
            return list;
        }
        // A miss returns a fresh empty list each time, so adding to it registers nothing in
        // m_bianShenSpellDic.
        return new List<int>();
    }

    /// <summary>
    /// 已解锁（已学）的主动技能个数
    /// </summary>
    public int UnlockSpellCount()
    {
        int count = 0;
        for (int i = 0; i < m_zhudongSpellList.Count; i++)
        {
            // Counts the active ids that also appear among learned skills. For example, active ids
            // {a, b, c} with a and c learned give 2.
            if (m_spellData.ContainsKey(m_zhudongSpellList[i]))
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// 这个技能是否可升级：已学且主角还有技能点
    /// </summary>
    public bool TodoWithSpellItem(int _spellId)
    {
        if (!m_spellData.ContainsKey(_spellId))
        {
            return false;
        }
        // The hero is fetched on every call. No hero, or a hero without data, means no upgrade
        // hint.
        var spriteManager = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance();
        if (spriteManager.Hero == null || spriteManager.Hero.Data == null)
        {
            return false;
        }
        // Any positive point count qualifies. The skill's level and cost are not checked.
        return spriteManager.Hero.Data.skillPoint > 0;
    }

    /// <summary>
    /// 这个技能是否可装配：已学、还没装在快捷键上，且有空的快捷键
    /// </summary>
    public bool TodoWithInlaySpellItem(int _spellId)
    {
        HKSpellItemData data;
        // A key above 0 means the skill already sits in a slot. A key of 0 or below counts as
        // unequipped.
        if (!m_spellData.TryGetValue(_spellId, out data) || data.key > 0)
        {
            return false;
        }
        // 快捷键 3-5 是下栏的三个技能键（推测，对应技能装配界面的 slot - 3）
        for (int key = 3; key <= 5; key++)
        {
            // A slot counts as empty only when the key is absent from m_keyDic. A key that maps to
            // spell id 0 still counts as occupied.
            if (!m_keyDic.ContainsKey(key))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 是否有可升级的天赋
    /// </summary>
    public bool TodoWithPassive()
    {
        for (int i = 0; i < m_passiveSpellList.Count; i++)
        {
            if (TodoWithSpellItem(m_passiveSpellList[i]))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 是否有可升级的主动技能
    /// </summary>
    public bool TodoWithSpell()
    {
        for (int i = 0; i < m_zhudongSpellList.Count; i++)
        {
            // Stops at the first upgradable active skill. With skillPoint at 0 every call returns
            // false, so this is false too.
            if (TodoWithSpellItem(m_zhudongSpellList[i]))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 是否有可装配的主动技能
    /// </summary>
    public bool TodoWithInlaySpell()
    {
        for (int i = 0; i < m_zhudongSpellList.Count; i++)
        {
            // Once keys 3 to 5 are all filled, every call returns false, and the equip hint goes
            // away.
            if (TodoWithInlaySpellItem(m_zhudongSpellList[i]))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 这个技能升一级增加的战斗力，服务器没给时为0
    /// </summary>
    public int GetAddPowerValueBySpellId(int _spellId)
    {
        int value;
        if (m_addPowerDic.TryGetValue(_spellId, out value))
        {
            return value;
        }
        return 0;
    }
}
