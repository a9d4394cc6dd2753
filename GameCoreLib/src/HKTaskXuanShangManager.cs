/*
 * Loads task_xuanshang rows into taskXuanShangDic by id and parses each row's reward string twice:
 * into RewardItem objects on the row and into per-occupation item lists in local_add_goods.
 * Chapter queries filter the dictionary by chapter_id and treat the row whose target_type is 1 as
 * the chapter's own row. The default chapter combines the chapter id range with task states from
 * HKTaskXuanShangNetManager. The hero's occupation from HKSpriteManager selects rewards and model
 * names, so those singletons must be ready before those calls.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[DataManager("task_xuanshang")]
public class HKTaskXuanShangManager : DataBaseManager<HKTaskXuanShangManager, table_task_xuanshang>
{
    public Dictionary<int, table_task_xuanshang> taskXuanShangDic = new Dictionary<int, table_task_xuanshang>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_task_xuanshang data = rawDatas[i];
            this.GetRewardByData(data);

            // The first row with a given id is kept; later duplicates are neither stored nor
            // parsed into local_add_goods, though GetRewardByData above has still rebuilt their
            // Rewards.
            if (!taskXuanShangDic.ContainsKey(data.id))
            {
                AnalysisData(data.local_add_goods, data.reward);
                taskXuanShangDic.Add(data.id, data);
            }
        }
    }
    //------------策划需求ToOrigin------------
    public void GetRewardByData(table_task_xuanshang data)
    {
        // Splits reward on '&' into id#count#occ entries; "1001#5#-1&1002#2#100" gives two items,
        // (1001,5) with occ -1 and (1002,2) with occ 100. Rewards is cleared first, so a second
        // call rebuilds rather than appends.
        if (data != null)
        {
            data.Rewards.Clear();
            string rewardStr = data.reward;

            if (!string.IsNullOrEmpty(rewardStr))
            {
                string[] rewardsStr = rewardStr.Split('&');
                if (rewardsStr.Length > 0)
                {
                    for (int k = 0; k < rewardsStr.Length; k++)
                    {
                        string[] rewardStrs = rewardsStr[k].Split('#');
                        // Entries without exactly three '#' parts are skipped; a non-numeric part
                        // makes Convert.ToInt32 throw.
                        if (rewardStrs.Length == 3)
                        {
                            int Id = Convert.ToInt32(rewardStrs[0]);
                            int count = Convert.ToInt32(rewardStrs[1]);
                            int occc = Convert.ToInt32(rewardStrs[2]);

                            RewardItem temp = new RewardItem(Id, count);
                            temp.occ = occc;
                            data.Rewards.Add(temp);
                        }
                    }
                }
            }
        }
    }
    //------------策划需求ToOrigin------------

    public table_task_xuanshang GetChapterTaskData(int _chapterId)
    {
        // Returns the chapter's first row with target_type 1, or null; GetXuanShangRewardOfChapter
        // runs the same search.
        List<table_task_xuanshang> _tables = GetXuanShangModelsByChapterId(_chapterId);
        for (int i = 0; i < _tables.Count; i++)
        {
            table_task_xuanshang _chapterModle = _tables[i];
            if (_chapterModle.target_type == 1) { return _chapterModle; }
        }
        return null;
    }

    public int ChapterIdByType(bool _maxOrmin)
    {
        // -1 remains the result when the table is empty; otherwise the first chapter_id seeds the
        // comparison, and _maxOrmin true keeps the largest, false the smallest.
        int resultId = -1;
        foreach (table_task_xuanshang data in taskXuanShangDic.Values)
        {
            if (resultId == -1)
            {
                resultId = data.chapter_id;
            }

            if (_maxOrmin)
            {
                if (data.chapter_id > resultId) { resultId = data.chapter_id; }
            }
            else
            {
                if (data.chapter_id < resultId) { resultId = data.chapter_id; }
            }
        }
        return resultId;
    }

    public table_task_xuanshang GetXuanShangModel(int _taskId)
    {
        table_task_xuanshang result = null;
        if (taskXuanShangDic.TryGetValue(_taskId, out result)) { }
        return result;
    }

    public List<table_task_xuanshang> GetXuanShangModelsByChapterId(int _chapterId)
    {
        // A new list on each call, in the dictionary's value order, and empty when no row has the
        // chapter.
        List<table_task_xuanshang> result = new List<table_task_xuanshang>();
        foreach (table_task_xuanshang data in taskXuanShangDic.Values)
        {
            if (data.chapter_id == _chapterId) { result.Add(data); }
        }
        return result;
    }

    public table_task_xuanshang GetXuanShangRewardOfChapter(int _chapterId)
    {
        List<table_task_xuanshang> list = GetXuanShangModelsByChapterId(_chapterId);

        if (list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                table_task_xuanshang item = list[i];
                if (item.target_type == 1)
                    return item;
            }
        }
        return null;
    }

    public List<KeyValuePair<int, int>> GetRewardItemCount(int _taskId)
    {
        table_task_xuanshang model = this.GetXuanShangModel(_taskId);

        if (model == null) { return null; }

        List<KeyValuePair<int, int>> result = new List<KeyValuePair<int, int>>();
        // Only the pairs stored under the hero's current occupation are copied; the result is
        // empty, not null, when that occupation has none.
        var _heroData = HKSpriteManager.GetInstance().Hero.Data;

        //职业判断
        int heroOccupation = _heroData.occupation;
        List<KeyValuePair<int, int>> tempRewards;
        if (model.local_add_goods.TryGetValue(heroOccupation, out tempRewards))
        {
            foreach (KeyValuePair<int, int> keyValue in tempRewards)
            {
                result.Add(new KeyValuePair<int, int>(keyValue.Key, keyValue.Value));
            }
        }

        return result;
    }

    private void AnalysisData(Dictionary<int, List<KeyValuePair<int, int>>> _dic, string _string)
    {
        // Clearing first means the row's dictionary reflects only this string. Each '&' entry is
        // id#count#occ and needs at least three '#' parts, or the indexing below throws.
        _dic.Clear();
        string _src = _string;

        if (string.IsNullOrEmpty(_src))
        {
            return;
        }

        string[] _arr = _src.Split('&');
        foreach (var item in _arr)
        {
            string[] _rewardItem = item.Split('#');

            //职业类型
            int _type = int.Parse(_rewardItem[2]);
            KeyValuePair<int, int> _reward = new KeyValuePair<int, int>(int.Parse(_rewardItem[0]), int.Parse(_rewardItem[1]));

            //-1通用所有职业
            if (_type == -1)
            {
                // An occ of -1 adds the pair under each of the keys 0, 100 and 101; for
                // "1001#5#-1&1002#2#100", key 100 ends with [(1001,5),(1002,2)] and keys 0 and 101
                // with [(1001,5)].
                List<int> _types = new List<int>() { 0, 100, 101 };
                for (int i = 0; i < _types.Count; i++)
                {
                    List<KeyValuePair<int, int>> _pairItem;
                    if (!_dic.TryGetValue(_types[i], out _pairItem))
                    {
                        _pairItem = new List<KeyValuePair<int, int>>();
                        _dic.Add(_types[i], _pairItem);
                    }
                    _pairItem.Add(_reward);
                }
                continue;
            }

            List<KeyValuePair<int, int>> _items;
            if (_dic.TryGetValue(_type, out _items))
            {
                _items.Add(_reward);
                continue;
            }

            _items = new List<KeyValuePair<int, int>>() { _reward };
            _dic.Add(_type, _items);
        }

    }

    public string GetMainPanelStr()
    {
        string result = string.Empty;

        // Returns the description of the default chapter's target_type 1 row, or an empty string
        // when it has none.
        int defaultChaperterId = this.GetDefaultChapterId();
        List<table_task_xuanshang> list = GetXuanShangModelsByChapterId(defaultChaperterId);
        for (int i = 0; i < list.Count; i++)
        {
            table_task_xuanshang _chapterModle = list[i];
            if (_chapterModle.target_type == 1) { return _chapterModle.chapter_desc_i18n; }
        }

        return result;
    }

    public int GetDefaultChapterId()
    {
        // Checks chapters 1 through the largest chapter_id in order and returns the first one
        // holding any task whose state is not 2; chapters below 1 are never checked. When every
        // task has state 2, or the table is empty so the maximum is -1, maxChapterId itself is
        // returned.
        int maxChapterId = ChapterIdByType(true);
        for (int chapterId = 1; chapterId <= maxChapterId; chapterId++)
        {
            List<table_task_xuanshang> list = GetXuanShangModelsByChapterId(chapterId);
            for (int i = 0; i < list.Count; i++)
            {
                table_task_xuanshang xuanShangModle = list[i];
                int state = HKTaskXuanShangNetManager.GetInstance().GetTaskState(xuanShangModle.id);
                if (state != 2)
                {
                    return xuanShangModle.chapter_id;
                }
            }
        }


        return maxChapterId;
    }

    public table_task_xuanshang GetChapterRewardState()
    {
        table_task_xuanshang result = null;
        int defaultChaperterId = this.GetDefaultChapterId();
        List<table_task_xuanshang> data = GetXuanShangModelsByChapterId(defaultChaperterId);
        // Starts from the chapter's first row and takes the first row with state 1 instead;
        // data[0] needs the default chapter to have at least one row.
        result = data[0];

        for (int i = 0; i < data.Count; i++)
        {
            table_task_xuanshang xuanShangModle = data[i];
            int state = HKTaskXuanShangNetManager.GetInstance().GetTaskState(xuanShangModle.id);
            if (state == 1)
            {
                result = xuanShangModle;
                break;
            }
        }

        return result;
    }

    public string GetChapterModelName(int _chapterId)
    {
        table_task_xuanshang data = this.GetXuanShangRewardOfChapter(_chapterId);
        int _opc = HKSpriteManager.GetInstance().Hero.Data.occupation;

        // chapter_reward_model holds name#occ entries joined by '|'; for "a#100|b#-1", a hero of
        // occupation 100 gets "a" and any other gets "b". Entries without two parts are skipped,
        // and no match gives an empty string.
        string[] _strs = data.chapter_reward_model.Split('|');
        foreach (var str in _strs)
        {
            string[] _strs1 = str.Split('#');

            if (_strs1.Length == 2)
            {
                int _opcType = int.Parse(_strs1[1]);
                if (_opcType == _opc || _opcType == -1)
                {
                    return _strs1[0];
                }
            }
        }

        return string.Empty;
    }
}
