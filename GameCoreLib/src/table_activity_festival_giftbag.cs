/*
 * Loads gift bag rows keyed by activity_festival_id and, as each first-seen row is stored, parses
 * its reward_items text into RewardItem objects on its Rewards list; lookups then return the
 * cached rows with rewards already filled in.
 */
using System;
using System.Collections.Generic;
using System.Linq;

[DataManagerAttribute("activity_festival_giftbag", null)]
public class ActivityFestivalGiftbagManager : DataBaseManager<ActivityFestivalGiftbagManager, table_activity_festival_giftbag>
{
    public Dictionary<int, table_activity_festival_giftbag> Datas = new Dictionary<int, table_activity_festival_giftbag>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_activity_festival_giftbag data = rawDatas[i];
            if (!Datas.ContainsKey(data.activity_festival_id))
            {
                // Parsing happens before the row enters Datas, so rows read back from the
                // dictionary already carry their Rewards; a skipped duplicate row is never parsed.
                GetRewardByData(data);
                Datas.Add(data.activity_festival_id, data);
            }

        }
    }

    /// <summary>
    /// Expects entries joined by '&amp;', each written as item id, count and occ joined by '#'.
    /// Example: "1001#5#0&amp;1002#1#2" gives two RewardItems, 1001 x5 with occ 0 and 1002 x1 with
    /// occ 2; an entry with any other number of '#' parts is skipped, and a part that is not an
    /// integer makes Convert.ToInt32 throw.
    /// </summary>
    public void GetRewardByData(table_activity_festival_giftbag data)
    {
        if (data != null)
        {
            // Clearing first means calling this again on the same row rebuilds the list instead of
            // appending a second copy.
            data.Rewards.Clear();

            string reward = data.reward_items;
            string[] barr = reward.Split('&');
            if (barr.Length > 0)
            {
                for (int j = 0; j < barr.Length; j++)
                {
                    string[] arr = barr[j].Split('#');
                    if (arr.Length == 3)
                    {
                        int itemid = Convert.ToInt32(arr[0]);
                        int itemcount = Convert.ToInt32(arr[1]);
                        int occ = Convert.ToInt32(arr[2]);
                        RewardItem model = new RewardItem(itemid, itemcount);
                        model.occ = occ;
                        data.Rewards.Add(model);
                    }
                }
            }
        }
    }

    public List<table_activity_festival_giftbag> GetAllData()
    {
        return Datas.Values.ToList();
    }

    public table_activity_festival_giftbag GetDataById(int id)
    {
        List<table_activity_festival_giftbag> allData = GetAllData();
        table_activity_festival_giftbag data = null;
        if (allData.Count > 0)
        {
            foreach (var item in allData)
            {
                if (item.activity_festival_id == id)
                {
                    data = item;
                    break;
                }
            }
        }

        return data;
    }
}
[System.Serializable]
public class table_activity_festival_giftbag : HKDataModelInterface
{
    /// <summary>
    /// Starts as an empty list, so Clear and Add work on a freshly loaded row.
    /// </summary>
    List<RewardItem> rewards = new List<RewardItem>();
    public int activity_festival_id;
    public string reward_items;
    public int limit_diamond;
    public string name;
    public string name_i18n;

    public List<RewardItem> Rewards
    {
        get { return rewards; }
        set { rewards = value; }
    }

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
