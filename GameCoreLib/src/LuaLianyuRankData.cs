/*
 * Loads the lianyu_rank table, keyed by id, and turns each row's reward string into a RewardItem
 * list at load time. GetDataByRanking then finds the row whose inclusive min_rank..max_rank range
 * contains a ranking. RewardItem, declared at the end, is the reward record that the floor, rank
 * and shop parsers all fill.
 */
using CatLib;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLua;


[Hotfix]

/// <summary>
/// 恋语排名奖励表
/// </summary>
[DataManager("lianyu_rank", null)]
public class LianyuRankManager : DataBaseManager<LianyuRankManager, table_lianyu_rank>
{
    public Dictionary<int, table_lianyu_rank> Datas = new Dictionary<int, table_lianyu_rank>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        //配置解析
        for (int i = 0; i < rawDatas.Count; i++)
        {
            var item = rawDatas[i];
            // A duplicate id keeps the first row, and the later row is neither parsed nor stored.
            if (!Datas.ContainsKey(item.id))
            {
                GetRewardByData(item);
                Datas.Add(item.id, item);
            }
        }
    }

    public table_lianyu_rank GetDataByRanking(int ranking)
    {
        table_lianyu_rank d = null;
        List<table_lianyu_rank> alllist = Datas.Values.ToList();
        // Returns the first row in Datas.Values order whose range contains the ranking. Example:
        // with rows 1–1 and 2–5, ranking 3 matches the second row. Rankings that fall in gaps or
        // out of range return null.
        for (int i = 0; i < alllist.Count; i++)
        {
            d = (table_lianyu_rank)alllist[i];
            if (ranking >= d.min_rank && ranking <= d.max_rank)
            {
                return d;
            }
        }
        return null;
    }

    public void GetRewardByData(table_lianyu_rank data)
    {
        if (data != null)
        {
            data.Rewards.Clear();
            string dataString = data.reward_item;
            // Uses the same itemId#count|itemId#count format as the floor table. Entries that do
            // not have exactly two parts are ignored.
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
public class table_lianyu_rank : HKDataModelInterface
{
    public int id;
    public int min_rank;
    public int max_rank;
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


[Serializable]
public class RewardItem
{
    public HKCustomDefine.祭坛类型 _jitanType;
    public string name = string.Empty;
    public int occ = -1;
    public int itemId;
    public int num;
    public int hasGetNum;
    public int price;

    /// <summary>
    /// Only itemId and num are set here. occ stays -1 unless a caller sets it, as the shop parser
    /// does, and the other fields keep their defaults.
    /// </summary>
    public RewardItem(int id,int count = 0)
    {
        itemId = id;
        num = count;
    }

}
