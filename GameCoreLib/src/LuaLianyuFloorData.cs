/*
 * Loads the lianyu_floor table, keyed by id, and parses each row's reward string into RewardItem
 * objects as the row is stored. Each row covers an inclusive min_floor..max_floor range, and
 * GetDataByFloorNum scans the rows to find the range that holds a floor. Parsing runs inside
 * LoadTableData, so Rewards is filled only after the table has loaded.
 */
using CatLib;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLua;


[Hotfix]

/// <summary>
/// 恋语层数奖励表
/// </summary>
[DataManager("lianyu_floor", null)]
public class LianyuFloorManager : DataBaseManager<LianyuFloorManager, table_lianyu_floor>
{
    public Dictionary<int, table_lianyu_floor> Datas = new Dictionary<int, table_lianyu_floor>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        //配置解析
        for (int i = 0; i < rawDatas.Count; i++)
        {
            var item = rawDatas[i];
            // A duplicate id keeps the first row, and the later row is neither stored nor parsed.
            if (!Datas.ContainsKey(item.id))
            {
                GetRewardByData(item);
                Datas.Add(item.id, item);
            }
        }
    }

    public table_lianyu_floor GetDataByFloorNum(int floor)
    {
        table_lianyu_floor d = null;
        List<table_lianyu_floor> alllist = Datas.Values.ToList();
        // Linear scan in Datas.Values order. If ranges overlap, the first matching row wins, and a
        // floor that no row covers returns null. Example: with rows 1–10 and 11–20, floor 11
        // returns the second row.
        for (int i = 0; i < alllist.Count; i++)
        {
            d = (table_lianyu_floor)alllist[i];
            if(floor >= d.min_floor && floor <= d.max_floor)
            {
                return d;
            }
        }
        return null;
    }

    public void GetRewardByData(table_lianyu_floor data)
    {
        if (data != null)
        {
            // Clearing first means a repeated call rebuilds the list and does not double it.
            data.Rewards.Clear();
            string dataString = data.reward_item;
            // Entries are itemId#count joined by '|', so "1001#5|1002#2" yields two rewards. An
            // entry without exactly two parts is skipped, and a non-numeric part makes
            // Convert.ToInt32 throw a FormatException.
            string[] itemArray = dataString.Split('|');
            if (itemArray.Length > 0)
            {
                for (int j = 0; j < itemArray.Length; j++)
                {
                    string[] itemTmpArray = itemArray[j].Split('#');
                    if (itemTmpArray.Length == 2)
                    {
                        int itemId = Convert.ToInt32(itemTmpArray[0]);
                        int eachNum = Convert.ToInt32(itemTmpArray[1]);
                        data.Rewards.Add(new RewardItem(itemId, eachNum));
                    }
                }
            }
        }
    }
}

[System.Serializable]
public class table_lianyu_floor : HKDataModelInterface
{
    public int id;
    public int min_floor;
    public int max_floor;
    public string reward_item;

    private List<RewardItem> rewards = new List<RewardItem>();
    public List<RewardItem> Rewards
    {
        get { return rewards; }
        set { rewards = value; }
    }

    public bool CompatibleLocalFiled(string _filedName, System.Object _fieldValue)
    {
        return false;
    }
}
