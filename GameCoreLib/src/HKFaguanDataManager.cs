using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 法冠(贝雷塔)数据: the player's current grade (stage), level in it and experience, and for
/// each grade the table row that the advance page shows.
/// </summary>
public class HKFaguanDataManager : HKSingletonMonoBehaviour<HKFaguanDataManager>
{
    /// <summary>
    /// 当前阶
    /// </summary>
    public int CurrFaguanStage { get; set; }

    /// <summary>
    /// 当前阶中的等级
    /// </summary>
    public int CurrFaguanLevel { get; set; }

    /// <summary>
    /// 当前等级已灌注的经验
    /// </summary>
    public int CurrLastExp { get; set; }

    /// <summary>
    /// The top level of a grade: the highest level among the loaded rows.
    /// </summary>
    public int MaxLevelStatic { get; private set; }

    /// <summary>
    /// For each grade, the row shown for it: the current level in the current grade, the top
    /// level in a passed grade and the first level in a grade not reached yet.
    /// </summary>
    public Dictionary<int, table_beretta_model> CurrLevelPreStageDic = new Dictionary<int, table_beretta_model>();

    /// <summary>
    /// All loaded rows by grade and level.
    /// </summary>
    private Dictionary<int, Dictionary<int, table_beretta_model>> stageLevelDic = new Dictionary<int, Dictionary<int, table_beretta_model>>();

    /// <summary>
    /// The item an infusion costs: the item of the current grade and level.
    /// </summary>
    public int ComsumeId
    {
        get
        {
            table_beretta_model data = GetData(CurrFaguanStage, CurrFaguanLevel);
            if (data == null)
            {
                data = GetData(CurrFaguanStage > 0 ? CurrFaguanStage : 1, 1);
            }
            return data != null ? data.item_id : 0;
        }
    }

    /// <summary>
    /// Called by HKBerettaModelManager for each row it loads.
    /// </summary>
    public void LoadCurrLevelDataPerStage(table_beretta_model _data)
    {
        if (_data == null)
        {
            return;
        }
        Dictionary<int, table_beretta_model> levels;
        if (!stageLevelDic.TryGetValue(_data.step, out levels))
        {
            levels = new Dictionary<int, table_beretta_model>();
            stageLevelDic.Add(_data.step, levels);
        }
        levels[_data.level] = _data;
        if (_data.level > MaxLevelStatic)
        {
            MaxLevelStatic = _data.level;
        }
        // Until the server says otherwise, each grade shows its first level.
        if (!CurrLevelPreStageDic.ContainsKey(_data.step) || CurrLevelPreStageDic[_data.step].level > _data.level)
        {
            CurrLevelPreStageDic[_data.step] = _data;
        }
    }

    /// <summary>
    /// Keeps the grade, level and experience the server sent, and updates the row shown for
    /// each grade and its unlock state.
    /// </summary>
    public void SetFaguanData(int _stage, int _level, int _exp)
    {
        CurrFaguanStage = _stage;
        CurrFaguanLevel = _level;
        CurrLastExp = _exp;
        foreach (var pair in stageLevelDic)
        {
            int stage = pair.Key;
            int level = stage < _stage ? MaxLevelStatic : (stage == _stage ? _level : 1);
            table_beretta_model data = GetData(stage, level);
            if (data == null)
            {
                continue;
            }
            data.IsUnLock = stage <= _stage;
            CurrLevelPreStageDic[stage] = data;
        }
    }

    /// <summary>
    /// Null when the grade or level is not in the table.
    /// </summary>
    public table_beretta_model GetData(int _stage, int _level)
    {
        Dictionary<int, table_beretta_model> levels;
        table_beretta_model data = null;
        if (stageLevelDic.TryGetValue(_stage, out levels))
        {
            levels.TryGetValue(_level, out data);
        }
        return data;
    }

    /// <summary>
    /// The row shown for each grade, by grade ascending.
    /// </summary>
    public List<table_beretta_model> GetFaguanDataList()
    {
        List<int> stages = new List<int>(CurrLevelPreStageDic.Keys);
        stages.Sort();
        List<table_beretta_model> list = new List<table_beretta_model>();
        for (int i = 0; i < stages.Count; i++)
        {
            list.Add(CurrLevelPreStageDic[stages[i]]);
        }
        return list;
    }

    /// <summary>
    /// The combat power of the properties of the row shown for a grade.
    /// </summary>
    public int GetPowerValue(int _stage)
    {
        table_beretta_model data;
        if (!CurrLevelPreStageDic.TryGetValue(_stage, out data) || data == null)
        {
            return 0;
        }
        float power = 0;
        foreach (var pair in data.PropertyDict)
        {
            HKProperty property = new HKProperty(pair.Key);
            property.SetPropertyValueByValueType(pair.Value);
            power += property.GetFightValue();
        }
        return Mathf.FloorToInt(power);
    }

    /// <summary>
    /// "names_current values_next values", the three parts one line per property; the next
    /// values are those of the next level in the same grade, an empty "[99ade5][-]" at its top
    /// level.
    /// </summary>
    public string GetProValuesStr(table_beretta_model _data)
    {
        if (_data == null)
        {
            return string.Empty;
        }
        table_beretta_model next = GetData(_data.step, _data.level + 1);
        string names = string.Empty;
        string values = string.Empty;
        string nextValues = string.Empty;
        foreach (var pair in _data.PropertyDict)
        {
            names += (names.Length > 0 ? "\n" : string.Empty) + HKSpritePropertyDefine.GetPropertyType(pair.Key).keyname;
            values += (values.Length > 0 ? "\n" : string.Empty) + pair.Value;
            if (next != null && next.PropertyDict.ContainsKey(pair.Key))
            {
                nextValues += (nextValues.Length > 0 ? "\n" : string.Empty) + next.PropertyDict[pair.Key];
            }
        }
        return string.Format("{0}_{1}_[99ade5]{2}[-]", names, values, nextValues);
    }

    /// <summary>
    /// The property values of the first level of the grade after _stage, coloured like the next
    /// values of GetProValuesStr; an empty "[99ade5][-]" when there is no later grade.
    /// </summary>
    public string GetNextStageFirstLevelData(int _stage)
    {
        table_beretta_model next = GetData(_stage + 1, 1);
        string nextValues = string.Empty;
        if (next != null)
        {
            foreach (var pair in next.PropertyDict)
            {
                nextValues += (nextValues.Length > 0 ? "\n" : string.Empty) + pair.Value;
            }
        }
        return string.Format("[99ade5]{0}[-]", nextValues);
    }

    /// <summary>
    /// True when the row is the top level of the last grade.
    /// </summary>
    public bool IsFull(table_beretta_model _data)
    {
        if (_data == null)
        {
            return false;
        }
        return _data.level >= MaxLevelStatic && !stageLevelDic.ContainsKey(_data.step + 1);
    }
}
