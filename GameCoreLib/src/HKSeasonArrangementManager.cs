/*
 * Loads season_arrangement rows, keeping the first row per id both in a dictionary and in a list
 * in load order. While loading, it parses each row's reward, fashion and title strings into item
 * lists stored on the row itself. Lookups then filter the dictionary by reward or preview flag,
 * fetch a row by id, or walk the list to map a season score and rank level to a stage id. The
 * score walk depends on the list being in ascending score order, since it stops at the first row
 * whose score is not reached.
 */
using System.Collections.Generic;

[DataManager("season_arrangement")]
public class HKSeasonArrangementManager : DataBaseManager<HKSeasonArrangementManager, table_season_arrangement>
{
    public readonly Dictionary<int, table_season_arrangement> data = new Dictionary<int, table_season_arrangement>();
    /// <summary>
    /// Holds rows in table load order; nothing here sorts it.
    /// </summary>
    public readonly List<table_season_arrangement> sortedList = new List<table_season_arrangement>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        for (int i = 0; i < rawDatas.Count; i++)
        {
            var temp = rawDatas[i];
            if (!data.ContainsKey(temp.id))
            {
                data.Add(temp.id, temp);
                sortedList.Add(temp);
                // The parsers append to the row's lists, so each row is parsed only once, when its
                // id is first seen.
                SetRewardsList(temp);
                SetFashionList(temp);
                SetRewardTitleList(temp);
            }
        }
    }

    private void SetRewardsList(table_season_arrangement _data)
    {
        if (data == null)
        {
            return;
        }
        if(string.IsNullOrEmpty(_data.reward))
        {
            return;
        }
        // Entries are '&'-separated, and each must be three '#'-separated integers. For example,
        // "1#2#3&4#5" adds one item built from 1, 2 and 3 and skips "4#5". int.Parse throws on a
        // non-numeric part.
        var tempSplit1 = _data.reward.Split('&');
        if (tempSplit1.Length > 0)
        {
            for (int j = 0; j < tempSplit1.Length; j++)
            {
                var temInfo = tempSplit1[j];
                var tempInfoRes = temInfo.Split('#');
                if (tempInfoRes.Length == 3)
                {
                    var tmpData = new HKWealRewardItemData(int.Parse(tempInfoRes[0]), int.Parse(tempInfoRes[1]), int.Parse(tempInfoRes[2]));
                    if (tmpData != null)
                    {
                        _data.RewardsList.Add(tmpData);
                    }
                }
            }
        }
    }

    private void SetFashionList(table_season_arrangement _data)
    {
        if (data == null)
        {
            return;
        }
        if (string.IsNullOrEmpty(_data.reward_fashion))
        {
            return;
        }
        // Groups split on '|' and then on '&' are flattened into a single FashionsList, so
        // "1#2#3|4#5#6" adds two items.
        var tempSplit1 = _data.reward_fashion.Split('|');
        if (tempSplit1.Length > 0)
        {
            for (int j = 0; j < tempSplit1.Length; j++)
            {
                var temInfos = tempSplit1[j];
                var tempInfos = temInfos.Split('&');
                foreach (var tempInfo in tempInfos)
                {
                    var tempInfoRes = tempInfo.Split('#');
                    if (tempInfoRes.Length == 3)
                    {
                        var tmpData = new HKWealRewardItemData(int.Parse(tempInfoRes[0]), int.Parse(tempInfoRes[1]), int.Parse(tempInfoRes[2]));
                        if (tmpData != null)
                        {
                            _data.FashionsList.Add(tmpData);
                        }
                    }
                }

            }
        }
    }

    private void SetRewardTitleList(table_season_arrangement _data)
    {
        // There is no empty check here, but an empty string splits into one empty entry, which
        // fails the three-part test and adds nothing.
        var tempSplit1 = _data.reward_title_icon.Split('&');
        foreach (var temInfo in tempSplit1)
        {
            var tempInfoRes = temInfo.Split('#');
            if (tempInfoRes.Length == 3)
            {
                var tmpData = new HKWealRewardItemData(int.Parse(tempInfoRes[0]), int.Parse(tempInfoRes[1]), int.Parse(tempInfoRes[2]));
                if (tmpData != null)
                {
                    _data.TitleList.Add(tmpData);
                }
            }
        }
    }

    /// <summary>
    /// Includes rows whose reward string is non-empty, in dictionary enumeration order.
    /// </summary>
    public List<table_season_arrangement> GetTargetSeasonDatas()
    {
        var resluts = new List<table_season_arrangement>();
        foreach (var item in data)
        {
            if (item.Value != null)
            {
                if (!string.IsNullOrEmpty(item.Value.reward))
                {
                    resluts.Add(item.Value);
                }
            }
        }
        return resluts;
    }

    public List<table_season_arrangement> GetPreviewSeasonDatas()
    {
        var resluts = new List<table_season_arrangement>();
        foreach (var item in data)
        {
            if (item.Value != null)
            {
                if (item.Value.show_preview)
                {
                    resluts.Add(item.Value);
                }
            }
        }
        return resluts;
    }

    public table_season_arrangement GetSeasonDataById(int _id)
    {
        if (data.ContainsKey(_id))
        {
            return data[_id];
        }
        return null;
    }

    /// <summary>
    /// Returns 0 when no row's score is reached. Otherwise it returns the id of the last reached
    /// row, except when that row has sub_stage 0 and the rank level exceeds season_max_level; then
    /// it returns the previous reached row's id. Example: rows id1 (score 0, sub 1), id2 (score
    /// 100, sub 0) and id3 (score 200, sub 1). A score of 150 with a rank above the max reaches id1
    /// and id2 and returns id1, while a score of 250 returns id3.
    /// </summary>
    public int GetStageIdByJifen(int _seasonJifen, int _rankLevel)
    {
        int resultid = 0;
        table_season_arrangement mData = null;
        for (int i=0; i< sortedList.Count; i++)
        {
            var item = sortedList[i];
            if (item!=null)
            {
                if (_seasonJifen>=item.score)
                {
                    if (_rankLevel!=0 && item.sub_stage == 0 && _rankLevel <= HKGameParam.season_max_level)
                    {
                        resultid = item.id;
                    }
                    else if(item.sub_stage == 0 && _rankLevel > HKGameParam.season_max_level)
                    {
                        resultid = mData != null ? mData.id : item.id;
                    }
                    else
                    {
                        resultid = item.id;
                    }

                    // mData tracks the last reached row so the sub_stage 0 branch can fall back to
                    // it; null entries are skipped without updating it.
                    mData = item;
                }
                else
                {
                    break;
                }
            }
        }
        return resultid;
    }
}
