/*
 * Loads festival ranking rows keyed by activity_festival_id and turns each row's three reward
 * strings, rank_first, rank_second and rank_third, into the FirstRewards, SecondRewards and
 * ThirdRewards lists before storing the row. GetDataById then returns a cached row with all three
 * lists filled, or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

[DataManagerAttribute("activity_festival_rank", null)]
public class ActivityFestivalRankManager : DataBaseManager<ActivityFestivalRankManager, table_activity_festival_rank>
{
    public Dictionary<int, table_activity_festival_rank> Datas = new Dictionary<int, table_activity_festival_rank>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_activity_festival_rank data = rawDatas[i];
            // Only the first row per activity_festival_id is parsed and stored; later duplicates
            // are ignored.
            if (!Datas.ContainsKey(data.activity_festival_id))
            {
                GetRewardByData(data);
                Datas.Add(data.activity_festival_id, data);
            }

        }
    }


    /// <summary>
    /// Runs the same parse three times, once per rank string: split on '&amp;' into entries, split
    /// each entry on '#', and keep only entries with exactly three parts as item id, count and occ.
    /// Example: rank_first "2001#10#0&amp;2002#3" yields one RewardItem, 2001 x10 with occ 0,
    /// because "2002#3" has only two parts.
    /// </summary>
    public void GetRewardByData(table_activity_festival_rank data)
    {
        if (data != null)
        {
            // All three lists are emptied up front, so a re-parse replaces earlier results and a
            // rank string that is now empty leaves its list empty rather than stale.
            data.FirstRewards.Clear();
            data.SecondRewards.Clear();
            data.ThirdRewards.Clear();
            // A null or empty rank string is skipped entirely, so that rank ends with no rewards.
            if (!string.IsNullOrEmpty(data.rank_first))
            {
                string[] barr = data.rank_first.Split('&');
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
                            data.FirstRewards.Add(model);
                        }
                    }
                }
            }
            // Second-place rewards, parsed in the same format into SecondRewards.
            if (!string.IsNullOrEmpty(data.rank_second))
            {
                string[] barr = data.rank_second.Split('&');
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
                            data.SecondRewards.Add(model);
                        }
                    }
                }
            }
            // Third-place rewards, parsed in the same format into ThirdRewards.
            if (!string.IsNullOrEmpty(data.rank_third))
            {
                string[] barr = data.rank_third.Split('&');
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
                            data.ThirdRewards.Add(model);
                        }
                    }
                }
            }
        }
    }


    /// <summary>
    /// Returns a new list of the cached rows on each call; its order follows the dictionary's
    /// enumeration.
    /// </summary>
    public List<table_activity_festival_rank> GetAllData()
    {
        return Datas.Values.ToList();
    }

    /// <summary>
    /// Linear scan of that list for the first matching activity_festival_id; null when nothing
    /// matches.
    /// </summary>
    public table_activity_festival_rank GetDataById(int id)
    {
        List<table_activity_festival_rank> allData = GetAllData();
        table_activity_festival_rank data = null;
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
public class table_activity_festival_rank : HKDataModelInterface
{
    /// <summary>
    /// The three reward lists start empty so GetRewardByData can clear and fill them on a freshly
    /// loaded row.
    /// </summary>
    List<RewardItem> firstrewards = new List<RewardItem>();
    List<RewardItem> secondrewards = new List<RewardItem>();
    List<RewardItem> thirdrewards = new List<RewardItem>();
    public int activity_festival_id;
    public string rank_first;
    public string rank_second;
    public string rank_third;
    public int diamond_limit;
    public string name;
    public string name_i18n;

    public List<RewardItem> FirstRewards
    {
        get { return firstrewards; }
        set { firstrewards = value; }
    }
    public List<RewardItem> SecondRewards
    {
        get { return secondrewards; }
        set { secondrewards = value; }
    }
    public List<RewardItem> ThirdRewards
    {
        get { return thirdrewards; }
        set { thirdrewards = value; }
    }

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
