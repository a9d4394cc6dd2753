using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 法冠注灵数据: the infusion pages (one per step of the zhuling table), the level and
/// experience of each infusion entry, and the highest page unlocked.
/// </summary>
public class HKZhulingDataManager : HKSingletonMonoBehaviour<HKZhulingDataManager>
{
    /// <summary>
    /// The id of the first row of each step (page); filled by HKBerettaZhulingModelManager.
    /// </summary>
    public Dictionary<int, int> StageFirstIdDic = new Dictionary<int, int>();

    /// <summary>
    /// 当前解锁的最高注灵页
    /// </summary>
    public int CurrZhulingUnlockStage { get; set; }

    /// <summary>
    /// 注灵消耗的道具 (kept from the server's data)
    /// </summary>
    public int ConsumeId { get; set; }

    /// <summary>
    /// Level and experience of each entry id, as the server sent them.
    /// </summary>
    private Dictionary<int, int> levelDic = new Dictionary<int, int>();
    private Dictionary<int, int> expDic = new Dictionary<int, int>();

    /// <summary>
    /// Keeps the level and experience of one infusion entry.
    /// </summary>
    public void SetZhulingData(int _id, int _level, int _exp)
    {
        levelDic[_id] = _level;
        expDic[_id] = _exp;
    }

    private static Dictionary<string, table_beretta_zhuling_model> AllRows
    {
        get { return DataBaseManager<HKBerettaZhulingModelManager, table_beretta_zhuling_model>.GetInstance().berettaZhulingData; }
    }

    /// <summary>
    /// The row of an entry at its current level (its lowest level when none was sent).
    /// </summary>
    private table_beretta_zhuling_model GetCurrRow(int _id)
    {
        table_beretta_zhuling_model found = null;
        int level;
        if (levelDic.TryGetValue(_id, out level))
        {
            AllRows.TryGetValue(string.Format("{0}_{1}", _id, level), out found);
        }
        if (found == null)
        {
            foreach (var row in AllRows.Values)
            {
                if (row.id == _id && (found == null || row.level < found.level))
                {
                    found = row;
                }
            }
        }
        if (found != null)
        {
            int exp;
            found.CurrExp = expDic.TryGetValue(_id, out exp) ? exp : 0;
        }
        return found;
    }

    private List<int> GetIdsByStage(int _stage)
    {
        List<int> ids = new List<int>();
        foreach (var row in AllRows.Values)
        {
            if (row.step == _stage && !ids.Contains(row.id))
            {
                ids.Add(row.id);
            }
        }
        ids.Sort();
        return ids;
    }

    private List<int> GetSortedStages()
    {
        List<int> stages = new List<int>(StageFirstIdDic.Keys);
        stages.Sort();
        return stages;
    }

    /// <summary>
    /// The entries of one page at their current levels.
    /// </summary>
    public List<table_beretta_zhuling_model> GetOnePageDataByStageId(int _stage)
    {
        List<table_beretta_zhuling_model> list = new List<table_beretta_zhuling_model>();
        List<int> ids = GetIdsByStage(_stage);
        for (int i = 0; i < ids.Count; i++)
        {
            table_beretta_zhuling_model row = GetCurrRow(ids[i]);
            if (row != null)
            {
                list.Add(row);
            }
        }
        return list;
    }

    /// <summary>
    /// True when every entry of the page is at its top level (a row with exp 0).
    /// </summary>
    public bool HasAllMaxLevelByStage(int _stage)
    {
        List<table_beretta_zhuling_model> list = GetOnePageDataByStageId(_stage);
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].exp != 0)
            {
                return false;
            }
        }
        return list.Count > 0;
    }

    /// <summary>
    /// The page before _stage; -1 when it is the first.
    /// </summary>
    public int GetPreStageNum(int _stage)
    {
        List<int> stages = GetSortedStages();
        int index = stages.IndexOf(_stage);
        return index > 0 ? stages[index - 1] : -1;
    }

    /// <summary>
    /// The unlocked page after _stage; -1 when there is none.
    /// </summary>
    public int GetNextStageNum(int _stage)
    {
        List<int> stages = GetSortedStages();
        int index = stages.IndexOf(_stage);
        if (index < 0 || index + 1 >= stages.Count || stages[index + 1] > CurrZhulingUnlockStage)
        {
            return -1;
        }
        return stages[index + 1];
    }

    /// <summary>
    /// The next page still locked; -1 when all pages are unlocked. A page is taken to unlock
    /// at the faguan grade of the same number (guess from the callers' text).
    /// </summary>
    public int GetNextCanunlcokStage()
    {
        List<int> stages = GetSortedStages();
        for (int i = 0; i < stages.Count; i++)
        {
            if (stages[i] > CurrZhulingUnlockStage)
            {
                return stages[i];
            }
        }
        return -1;
    }

    /// <summary>
    /// The text under the infusion buttons: which grade opens the next page.
    /// </summary>
    public string GetNextTipLabel()
    {
        int next = GetNextCanunlcokStage();
        if (next == -1)
        {
            return "All infusion pages activated";
        }
        return string.Format("Reach Grade {0} to activate next infusion page", next);
    }

    /// <summary>
    /// The combat power of all entries' properties at their current levels.
    /// </summary>
    public int GetPowerValue()
    {
        float power = 0;
        List<int> stages = GetSortedStages();
        for (int s = 0; s < stages.Count; s++)
        {
            List<table_beretta_zhuling_model> list = GetOnePageDataByStageId(stages[s]);
            for (int i = 0; i < list.Count; i++)
            {
                if (!levelDic.ContainsKey(list[i].id))
                {
                    continue;
                }
                foreach (var pair in list[i].PropertyDict)
                {
                    HKProperty property = new HKProperty(pair.Key);
                    property.SetPropertyValueByValueType(pair.Value);
                    power += property.GetFightValue();
                }
            }
        }
        return Mathf.FloorToInt(power);
    }

    /// <summary>
    /// "name_value" of the entry's properties, one line per property.
    /// </summary>
    public string GetProValuesStr(table_beretta_zhuling_model _data)
    {
        if (_data == null)
        {
            return string.Empty;
        }
        string names = string.Empty;
        string values = string.Empty;
        foreach (var pair in _data.PropertyDict)
        {
            names += (names.Length > 0 ? "\n" : string.Empty) + HKSpritePropertyDefine.GetPropertyType(pair.Key).keyname;
            values += (values.Length > 0 ? "\n" : string.Empty) + pair.Value;
        }
        return string.Format("{0}_{1}", names, values);
    }
}
