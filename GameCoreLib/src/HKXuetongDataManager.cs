using System.Collections.Generic;
using System.Text;

/// <summary>
/// 血统: the player's bloodline nodes. Each big type (人类, 泰坦, 精灵, 神魔) has nodes by index;
/// a node's shown row is its blood_lineage row at the current level. The unlock state and the shown
/// rows come from the server through SetXuetongData; TalentExtraDic is filled by
/// HKBloodLineageManager when the table loads.
/// </summary>
public class HKXuetongDataManager : HKSingletonMonoBehaviour<HKXuetongDataManager>
{
    /// <summary>
    /// Cast from table_blood_lineage.b_type (1 to 4; the Renlei view reads type 1). Order after
    /// Renlei follows the window's tabs (guessed); None = 0 is not a table type.
    /// </summary>
    public enum XuetongBigType
    {
        None = 0,
        RenleiType = 1,   //人类
        TaitanType = 2,   //泰坦
        JinglingType = 3, //精灵
        ShenmoType = 4,   //神魔
    }

    /// <summary>
    /// Talent rows (those with a talent effect) by big type, then node index, by level.
    /// </summary>
    public Dictionary<XuetongBigType, Dictionary<int, List<table_blood_lineage>>> TalentExtraDic
        = new Dictionary<XuetongBigType, Dictionary<int, List<table_blood_lineage>>>();

    /// <summary>
    /// Whether each node (by index) of a big type is unlocked.
    /// </summary>
    public Dictionary<XuetongBigType, Dictionary<int, bool>> XuetongUnlockDic
        = new Dictionary<XuetongBigType, Dictionary<int, bool>>();

    /// <summary>
    /// The row shown for each node (by index) of a big type: the node's row at its current level.
    /// </summary>
    public Dictionary<XuetongBigType, Dictionary<int, table_blood_lineage>> XuetongShowDataDic
        = new Dictionary<XuetongBigType, Dictionary<int, table_blood_lineage>>();

    /// <summary>
    /// The shown rows of the big type ordered by node index; nodes the server has not reported show
    /// their lowest-level row.
    /// </summary>
    public List<table_blood_lineage> GetXuetongDataByType(int _bigType)
    {
        SortedDictionary<int, table_blood_lineage> byIndex = new SortedDictionary<int, table_blood_lineage>();
        foreach (table_blood_lineage row in DataBaseManager<HKBloodLineageManager, table_blood_lineage>.GetInstance().bloodLineageData.Values)
        {
            if (row.b_type != _bigType)
            {
                continue;
            }
            table_blood_lineage current;
            if (!byIndex.TryGetValue(row.b_index, out current) || row.b_level < current.b_level)
            {
                byIndex[row.b_index] = row;
            }
        }
        Dictionary<int, table_blood_lineage> showData;
        if (XuetongShowDataDic.TryGetValue((XuetongBigType)_bigType, out showData))
        {
            foreach (KeyValuePair<int, table_blood_lineage> pair in showData)
            {
                byIndex[pair.Key] = pair.Value;
            }
        }
        return new List<table_blood_lineage>(byIndex.Values);
    }

    /// <summary>
    /// The node's current level; 0 when the server has not reported the node.
    /// </summary>
    public int GetCurrLevelByIndex(int _bigType, int _index)
    {
        table_blood_lineage row = GetShowData(_bigType, _index);
        return row != null ? row.b_level : 0;
    }

    /// <summary>
    /// True when the row's node is unlocked. With _showTip a locked node says so in the tip bar.
    /// </summary>
    public bool HasUnlockByData(table_blood_lineage _data, bool _showTip = false)
    {
        if (_data == null)
        {
            return false;
        }
        Dictionary<int, bool> unlockDict;
        bool unlock = false;
        if (XuetongUnlockDic.TryGetValue((XuetongBigType)_data.b_type, out unlockDict))
        {
            unlockDict.TryGetValue(_data.b_index, out unlock);
        }
        if (!unlock && _showTip)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(_data.b_desc_i18n, 0);
        }
        return unlock;
    }

    /// <summary>
    /// Items needed for the node's next step: the next level's row cost once the current level is
    /// reached, else the current level's own cost. -1 when there is no such row (max level).
    /// </summary>
    public int GetNextLevelNeedItem(int _bigType, int _index, int _level, bool _isReach)
    {
        int level = _isReach ? _level + 1 : _level;
        table_blood_lineage row = GetRow(_bigType, _index, level);
        if (row == null)
        {
            return -1;
        }
        return row.level_item_num;
    }

    /// <summary>
    /// Fight value of the node's attributes at its current level (0 when not reached).
    /// </summary>
    public int GetPowerValue(int _bigType, int _index)
    {
        table_blood_lineage row = GetShowData(_bigType, _index);
        if (row == null || !row.IsReach)
        {
            return 0;
        }
        float power = 0f;
        foreach (KeyValuePair<int, int> pair in row.PropertyDict)
        {
            HKProperty property = new HKProperty(pair.Key);
            property.SetPropertyValueByValueType(pair.Value.ToString());
            power += property.GetFightValue();
        }
        return (int)power;
    }

    /// <summary>
    /// "name_current_next" for the row's first attribute: its name, its value at the row's level
    /// (0 when not reached) and at the next level (the same value at max level). Empty when the row
    /// has no attribute.
    /// </summary>
    public string GetProValuesStr(table_blood_lineage _data)
    {
        if (_data == null || _data.PropertyDict.Count == 0)
        {
            return string.Empty;
        }
        int key = 0;
        int value = 0;
        foreach (KeyValuePair<int, int> pair in _data.PropertyDict)
        {
            key = pair.Key;
            value = pair.Value;
            break;
        }
        int current = _data.IsReach ? value : 0;
        int next = value;
        table_blood_lineage nextRow = GetRow(_data.b_type, _data.b_index, _data.b_level + 1);
        if (_data.IsReach && nextRow != null && nextRow.PropertyDict.ContainsKey(key))
        {
            next = nextRow.PropertyDict[key];
        }
        table_power_config config = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(key);
        string name = config != null ? config.property_name_i18n : key.ToString();
        return name + "_" + current + "_" + next;
    }

    /// <summary>
    /// "talentName_level_desc[_level_desc]": the node's talent name, then the talent of the highest
    /// level reached (or the first one) and the one after it. Empty when the node has no talent.
    /// </summary>
    public string GetTalentNameStr(table_blood_lineage _data)
    {
        List<table_blood_lineage> talents = GetExtraProData(_data);
        if (talents.Count == 0)
        {
            return string.Empty;
        }
        int currentLevel = _data.IsReach ? _data.b_level : 0;
        int first = 0;
        for (int i = 0; i < talents.Count; i++)
        {
            if (talents[i].b_level <= currentLevel)
            {
                first = i;
            }
        }
        StringBuilder sb = new StringBuilder();
        sb.Append(talents[first].talent_effect_name_i18n);
        sb.Append('_').Append(talents[first].b_level).Append('_').Append(talents[first].talent_effect_desc_i18n);
        if (first + 1 < talents.Count)
        {
            sb.Append('_').Append(talents[first + 1].b_level).Append('_').Append(talents[first + 1].talent_effect_desc_i18n);
        }
        return sb.ToString();
    }

    /// <summary>
    /// The talent rows of the row's node; empty when it has none.
    /// </summary>
    public List<table_blood_lineage> GetExtraProData(table_blood_lineage _data)
    {
        Dictionary<int, List<table_blood_lineage>> byIndex;
        List<table_blood_lineage> list;
        if (_data != null && TalentExtraDic.TryGetValue((XuetongBigType)_data.b_type, out byIndex)
            && byIndex.TryGetValue(_data.b_index, out list))
        {
            return list;
        }
        return new List<table_blood_lineage>();
    }

    /// <summary>
    /// True when some unlocked node of the type is below its max level and the player holds the
    /// items its next step needs.
    /// </summary>
    public bool CanShowRedDotByType(XuetongBigType _type)
    {
        Dictionary<int, table_blood_lineage> showData;
        if (!XuetongShowDataDic.TryGetValue(_type, out showData))
        {
            return false;
        }
        foreach (table_blood_lineage data in showData.Values)
        {
            if (!HasUnlockByData(data) || data.b_level >= data.b_level_max)
            {
                continue;
            }
            int needNum = GetNextLevelNeedItem(data.b_type, data.b_index, data.b_level, data.IsReach);
            if (needNum >= 0 && CommonTools.GetHaveNum(data.level_item_id) >= needNum)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Stores a node's state as the server reports it: its level, whether it is unlocked and
    /// whether its level is reached. The shown row becomes the table row of that level (the
    /// lowest level's row when the level has none).
    /// </summary>
    public void SetXuetongData(int _bigType, int _index, int _level, bool _unlock, bool _isReach)
    {
        XuetongBigType type = (XuetongBigType)_bigType;
        if (!XuetongUnlockDic.ContainsKey(type))
        {
            XuetongUnlockDic[type] = new Dictionary<int, bool>();
        }
        XuetongUnlockDic[type][_index] = _unlock;

        table_blood_lineage row = GetRow(_bigType, _index, _level);
        if (row == null)
        {
            row = GetLowestRow(_bigType, _index);
        }
        if (row == null)
        {
            return;
        }
        row.IsReach = _isReach;
        if (!XuetongShowDataDic.ContainsKey(type))
        {
            XuetongShowDataDic[type] = new Dictionary<int, table_blood_lineage>();
        }
        XuetongShowDataDic[type][_index] = row;
    }

    private table_blood_lineage GetShowData(int _bigType, int _index)
    {
        Dictionary<int, table_blood_lineage> showData;
        table_blood_lineage row = null;
        if (XuetongShowDataDic.TryGetValue((XuetongBigType)_bigType, out showData))
        {
            showData.TryGetValue(_index, out row);
        }
        return row;
    }

    private table_blood_lineage GetRow(int _bigType, int _index, int _level)
    {
        foreach (table_blood_lineage row in DataBaseManager<HKBloodLineageManager, table_blood_lineage>.GetInstance().bloodLineageData.Values)
        {
            if (row.b_type == _bigType && row.b_index == _index && row.b_level == _level)
            {
                return row;
            }
        }
        return null;
    }

    private table_blood_lineage GetLowestRow(int _bigType, int _index)
    {
        table_blood_lineage lowest = null;
        foreach (table_blood_lineage row in DataBaseManager<HKBloodLineageManager, table_blood_lineage>.GetInstance().bloodLineageData.Values)
        {
            if (row.b_type == _bigType && row.b_index == _index && (lowest == null || row.b_level < lowest.b_level))
            {
                lowest = row;
            }
        }
        return lowest;
    }
}
