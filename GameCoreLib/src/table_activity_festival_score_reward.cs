/*
 * Loads score reward rows keyed by their own id, parses each stored row's reward_items into
 * Rewards, and lets callers fetch every reward tier belonging to one festival activity.
 */
using System;
using System.Collections.Generic;
using System.Linq;

[DataManagerAttribute("activity_festival_score_reward", null)]
public class ActivityFestivalScoreRewardManager : DataBaseManager<ActivityFestivalScoreRewardManager, table_activity_festival_score_reward>
{
    public Dictionary<int, table_activity_festival_score_reward> Datas = new Dictionary<int, table_activity_festival_score_reward>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_activity_festival_score_reward data = rawDatas[i];
            // The dictionary key is id, not activity_festival_id, so several rows of one activity
            // can all be kept; only a repeated id is dropped.
            if (!Datas.ContainsKey(data.id))
            {
                GetRewardByData(data);
                Datas.Add(data.id, data);
            }

        }
    }

    /// <summary>
    /// Same '&amp;'-separated list of item#count#occ entries as the other festival tables; for
    /// example "3001#2#1" becomes one RewardItem 3001 x2 with occ 1, and entries without exactly
    /// three parts are skipped.
    /// </summary>
    public void GetRewardByData(table_activity_festival_score_reward data)
    {
        if (data != null)
        {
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

    public List<table_activity_festival_score_reward> GetAllData()
    {
        return Datas.Values.ToList();
    } 

    /// <summary>
    /// Collects every row whose activity_festival_id equals the argument, in dictionary enumeration
    /// order, and returns an empty list, never null, when nothing matches.
    /// </summary>
    public List<table_activity_festival_score_reward> GetDataById(int id)
    {
        List<table_activity_festival_score_reward> allData = GetAllData();
        List<table_activity_festival_score_reward> result = new List<table_activity_festival_score_reward>();
        if (allData.Count > 0)
        {
            foreach (var item in allData)
            {
                if (item.activity_festival_id == id)
                {
                    result.Add(item);
                }
            }
        }

        return result;
    }
}
[System.Serializable]
public class table_activity_festival_score_reward : HKDataModelInterface
{
    /// <summary>
    /// Starts empty so the parser can clear and fill it on a freshly loaded row.
    /// </summary>
    List<RewardItem> rewards = new List<RewardItem>();
    public int id;
    public int activity_festival_id;
    public int score;
    public string reward_items;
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
