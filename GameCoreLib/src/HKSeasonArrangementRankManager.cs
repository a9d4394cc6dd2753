/*
 * Loads the season ranking table into a dictionary keyed by row id and parses each row's reward
 * string into reward items as the row is stored. The base LoadTableData must run first because it
 * fills rawDatas, which the override then copies. GetSeasonRankList returns every row sorted by
 * id. GetMaxLevelFashionData takes the row with id 1, filters its rewards by the current hero's
 * occupation through RewardsListOcc, and maps each chip id to a fashion item model through the
 * fashion and item managers. That path reads live hero state, so it only works once the hero
 * exists.
 */
using System.Collections.Generic;
using XLua;
using UnityEngine;
using System;

[Hotfix]
[DataManager("season_arrangement_rank")]
public class HKSeasonArrangementRankManager : DataBaseManager<HKSeasonArrangementRankManager, table_season_arrangement_rank>
{
    /// <summary>
    /// Filled only by LoadTableData. The field is readonly, but its contents can still change.
    /// </summary>
    public readonly Dictionary<int, table_season_arrangement_rank> data = new Dictionary<int, table_season_arrangement_rank>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        for (int i = 0; i < rawDatas.Count; i++)
        {
            var row = rawDatas[i];
            // When two rows share an id, the first one is kept. The later row is skipped, and its
            // rewards are never parsed.
            if (!data.ContainsKey(row.id))
            {
                data.Add(row.id, row);

                // Rewards are parsed only for rows that were kept, so RewardsList is ready before
                // any query runs.
                SetRewardsList(row);
            }
        }
    }

    /// <summary>
    /// 根据ID获取赛季数据
    /// 2019-09-17
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public table_season_arrangement_rank GetFirstSeasonData(int _id)
    {
        // Returns null for an id that is not in the table.
        if (this.data.ContainsKey(_id))
        {
            return this.data[_id];
        }

        return null;
    }

    /// <summary>
    /// 解析奖励格式：item_id#item_number#num (道具#道具数量#道具权重)
    /// 2019-09-17
    /// </summary>
    /// <param name="_data"></param>
    private void SetRewardsList(table_season_arrangement_rank _data)
    {
        if (data == null)
        {
            return;
        }

        // A null or empty reward string leaves the row's RewardsList empty.
        if (string.IsNullOrEmpty(_data.reward))
        {
            return;
        }

        // Entries are separated by '&' and their fields by '#'. For example, "1001#2#1&1002#5#3"
        // gives two entries, each made of three integers that are passed in order to
        // HKWealRewardItemData.
        string[] _rewardarr = _data.reward.Split('&');
        if (_rewardarr.Length > 0)
        {
            for (int i = 0; i < _rewardarr.Length; i++)
            {
                string _tempstr = _rewardarr[i];

                string[] _infos = _tempstr.Split('#');
                // A segment without exactly three '#' parts is skipped silently. A non-numeric
                // part makes int.Parse throw a FormatException, and that exception leaves
                // LoadTableData.
                if (_infos.Length == 3)
                {
                    HKWealRewardItemData _itemdata = new HKWealRewardItemData(int.Parse(_infos[0]), int.Parse(_infos[1]), int.Parse(_infos[2]));
                    if (_itemdata != null)
                    {
                        // Appends to the row's existing list and leaves any earlier entries in
                        // place.
                        _data.RewardsList.Add(_itemdata);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 根据ID进行排序
    /// 2019-09-29
    /// </summary>
    /// <returns></returns>
    public List<table_season_arrangement_rank> GetSeasonRankList()
    {
        List<table_season_arrangement_rank> _list = new List<table_season_arrangement_rank>();
        foreach (var item in data)
        {
            if (item.Value != null)
            {
                _list.Add(item.Value);
            }
        }

        // Sorts ascending by id, so callers do not depend on the dictionary's enumeration order.
        _list.Sort(delegate (table_season_arrangement_rank a, table_season_arrangement_rank b) { return (a.id).CompareTo(b.id); });
        return _list;
    }

    /// <summary>
    /// 获取最高等级(表中ID=1)对应的晶片对应时装信息
    /// 2019-10-10
    /// </summary>
    /// <returns></returns>
    public List<table_item_model> GetMaxLevelFashionData()
    {
        List<table_item_model> list = new List<table_item_model>();
        table_season_arrangement_rank _rankdata = null;
        // Scans for the row with id 1. If there is none, the method returns an empty list.
        foreach (var item in data)
        {
            if (item.Value != null && item.Value.id == 1)
            {
                _rankdata = item.Value;
                break;
            }
        }
        if (_rankdata != null)
        {
            // Only rewards whose Occ matches the hero's occupation, or is -1, reach this loop.
            for (int i = 0; i < _rankdata.RewardsListOcc.Count; i++)
            {
                int _itemid = _rankdata.RewardsListOcc[i].Id;
                var fashionId = DataBaseManager<HKFashionDataManager, table_fashion>.GetInstance().GetFashionModelIdByChipId(_itemid);
                // A fashion id of -1 means no fashion model was found for the chip, and that
                // reward is skipped.
                if (fashionId != -1)
                {
                    var itemData = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(fashionId);
                    // The item must exist and be of the Fashion kind to be returned.
                    if (itemData != null && itemData.kind == (int)EnumItemKind.Fashion)
                    {
                        list.Add(itemData);
                    }
                }
            }
        }
        return list;
    }
}

/// <summary>
/// One row of the season ranking table. The manager fills RewardsList from the reward string while
/// loading.
/// </summary>
[Serializable]
public class table_season_arrangement_rank
{
    /// <summary>
    /// 赛季获得ID
    /// </summary>
    public int id;

    /// <summary>
    /// 赛季排名和奖品配置
    /// </summary>
    public string reward;

    /// <summary>
    /// 赛季排位等级下限
    /// </summary>
    public int rank_min;

    /// <summary>
    /// 赛季排位等级上限
    /// </summary>
    public int rank_max;


    /// <summary>
    /// Starts as an empty list so the manager can Add to it without a null check. RewardsList hands
    /// out this same instance.
    /// </summary>
    private List<HKWealRewardItemData> rewardsList = new List<HKWealRewardItemData>();

    public List<HKWealRewardItemData> RewardsList
    {
        get
        {
            return rewardsList;
        }
    }

    /// <summary>
    /// Builds a new list on every get. It keeps the rewards whose Occ equals the current hero's
    /// occupation or is -1, which counts as any occupation. It needs HKSpriteManager to have a Hero
    /// with Data set.
    /// </summary>
    public List<HKWealRewardItemData> RewardsListOcc
    {
        get
        {
            List<HKWealRewardItemData> reward = new List<HKWealRewardItemData>();
            for (int i = 0; i < RewardsList.Count; i++)
            {
                if (RewardsList[i].Occ == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation || RewardsList[i].Occ == -1)
                {
                    reward.Add(RewardsList[i]);
                }
            }
            return reward;
        }
    }

}
