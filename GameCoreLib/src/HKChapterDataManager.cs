/*
 * Keeps the client-side record of played instances, grouped by chapter id, and answers progress
 * questions from it. UpdateFunBenData is the only writer of FuBenItems. It looks up the instance
 * row in the instance model table, then creates or updates the entry for that instance under the
 * row's chapter. The queries walk these grouped lists and filter by the row's instance_type and
 * difficulty, so their results only reflect instances reported so far. ClearData empties the
 * record, while ResetEnterNum keeps every entry and only zeroes its daily entry count.
 */
using System.Collections.Generic;
using System.Linq;
using CatLib;

public class HKChapterDataManager : HKSingletonMonoBehaviour<HKChapterDataManager>
{
    /// <summary>
    /// Maps a chapter id to the entries reported for that chapter. UpdateFunBenData updates an
    /// existing entry before it would add one, so through it each instance id appears once across
    /// all lists.
    /// </summary>
    private Dictionary<int, List<HKFuBenItemData>> FuBenItems = new Dictionary<int, List<HKFuBenItemData>>();
    public Dictionary<int, HKInstanceQuickAttackReward> m_quickAttackRewardDic = new Dictionary<int, HKInstanceQuickAttackReward>();
    public List<int> m_instanceOfLeague = new List<int>();
    //记录最近副本的排名
    public InstanceBestPass m_InstanceBastPass = null;

    public  bool  isFirstDead =true;

    public bool m_showUnlockChapter;
    public bool m_showPassChapter;
    public bool m_openHardChapterLayer;
    public bool isOpenFirstRecharge;

    /// <summary>
    /// 更新副本列表数据
    /// </summary>
    /// <param name="_id"></param>
    /// <param name="_isPass"></param>
    /// <param name="_starNum"></param>
    /// <param name="_enterNum"></param>
    /// <param name="_buyEnterNum"></param>
    public void UpdateFunBenData(int _id, bool _isPass = true, int _starNum = 0, int _enterNum = 0, int _buyEnterNum = 0)
    {
        table_instance_model _m_data = DataBaseManager<HKInstanceModelManager, table_instance_model>.GetInstance().GetInstanceModelById(_id);
        // An unknown instance id is dropped silently, so nothing is recorded and no tip is raised.
        if (_m_data == null)
        {
            return;
        }

        if (FuBenItems.ContainsKey(_m_data.chapter_id))
        {
            List<HKFuBenItemData> _fuben_list = FuBenItems[_m_data.chapter_id];
            foreach (var item in _fuben_list)
            {
                if (item.MTableInstanceData.id == _id)
                {
                    item.isPass = _isPass;
                    // Stars never go down: reporting 1 star after an earlier 3 keeps 3.
                    item.star = _starNum <= item.star ? item.star : _starNum;
                    // The entry count is overwritten with the reported value, not added to it.
                    item.enterNum = _enterNum;
                    // Returning here skips the star-chest tip check at the end of the method,
                    // which runs only when a new entry is created.
                    return;
                }
            }
            // The chapter is known but this instance has no entry yet, so one is appended to the
            // chapter's list.
            HKFuBenItemData _fubenData = new HKFuBenItemData();
            _fubenData.isPass = _isPass;
            _fubenData.star = _starNum;
            _fubenData.enterNum = _enterNum;
            _fubenData.MTableInstanceData = _m_data;
            _fuben_list.Add(_fubenData);
        }
        else
        {
            // The first report for a chapter creates that chapter's list.
            List<HKFuBenItemData> _fuben_list = new List<HKFuBenItemData>();
            HKFuBenItemData _fubenData = new HKFuBenItemData();
            _fubenData.isPass = _isPass;
            _fubenData.star = _starNum;
            _fubenData.enterNum = _enterNum;
            _fubenData.MTableInstanceData = _m_data;
            _fuben_list.Add(_fubenData);
            FuBenItems.Add(_m_data.chapter_id, _fuben_list);
        }

        // When stars were earned, the star box manager is asked whether a chest can be claimed,
        // and if so a world-map tip is added.
        if (_starNum > 0)
        {
            var star_canget = HKSingletonMonoBehaviour<HKInstanceStarsBoxNetDataManager>.GetInstance().CanGetReward();
            if (star_canget)
            {

                HKSingletonMonoBehaviour<HKMenuButtonTipsManager>.GetInstance().AddTipsByType(HKModuleDefine.moduleType.worldMap, "Chest available");
            }
        }
    }

    /// <summary>
    /// 获取最新开启的章节Id
    /// </summary>
    /// <returns></returns>
    public int NewestUnlockChapterId(int _difficulty)
    {
        // Starts at 1, so the result is 1 when no entry matches. Only instance_type 1 entries of
        // the requested difficulty are counted.
        int _maxChapterId = 1;

        int[] _keyAry = FuBenItems.Keys.ToArray<int>();
        for (int i = 0; i < _keyAry.Length; i++)
        {
            List<HKFuBenItemData> _itemList = FuBenItems[_keyAry[i]];
            for (int j = 0; j < _itemList.Count; j++)
            {
                HKFuBenItemData _itemData = _itemList[j];

                if (_itemData.MTableInstanceData.instance_type == 1 && _itemData.MTableInstanceData.difficulty == _difficulty)
                {

                    if (_maxChapterId < _itemData.MTableInstanceData.chapter_id)
                    {
                        _maxChapterId = _itemData.MTableInstanceData.chapter_id;
                    }

                }
            }
        }

        return _maxChapterId;

    }

    /// <summary>
    /// Returns the largest instance id among instance_type 1 entries of the given difficulty, or 0
    /// when none match.
    /// </summary>
    public int NewestUnlockInstanceId(int _difficulty)
    {
        //已解锁的副本的Id
        int returnInstanceId = 0;

        int[] _keyAry = FuBenItems.Keys.ToArray<int>();
        for (int i = 0; i < _keyAry.Length; i++)
        {
            List<HKFuBenItemData> _itemList = FuBenItems[_keyAry[i]];
            for (int j = 0; j < _itemList.Count; j++)
            {
                HKFuBenItemData _itemData = _itemList[j];

                if (_itemData.MTableInstanceData.instance_type == 1 && _itemData.MTableInstanceData.difficulty == _difficulty)
                {
                    if (returnInstanceId < _itemData.MTableInstanceData.id)
                    {
                        returnInstanceId = _itemData.MTableInstanceData.id;
                    }

                }
            }
        }

        return returnInstanceId;
    }

    /// <summary>
    /// 最小的已解锁章节id
    /// </summary>
    /// <param name="_difficulty"></param>
    /// <returns></returns>
    public int MinUnlockChapterId(int _difficulty)
    {
        // 0 means "nothing found yet" and is also the result when no entry matches. For example,
        // chapters 3, 2 and 5 give 2.
        int _minChapterId = 0;

        int[] _keyAry = FuBenItems.Keys.ToArray<int>();
        for (int i = 0; i < _keyAry.Length; i++)
        {
            List<HKFuBenItemData> _itemList = FuBenItems[_keyAry[i]];
            for (int j = 0; j < _itemList.Count; j++)
            {
                HKFuBenItemData _itemData = _itemList[j];

                if (_itemData.MTableInstanceData.instance_type == 1 && _itemData.MTableInstanceData.difficulty == _difficulty)
                {

                    if (_minChapterId == 0)
                    {
                        _minChapterId = _itemData.MTableInstanceData.chapter_id;
                    }
                    else if (_minChapterId > _itemData.MTableInstanceData.chapter_id)
                    {
                        _minChapterId = _itemData.MTableInstanceData.chapter_id;
                    }

                }
            }
        }

        return _minChapterId;
    }

    /// <summary>
    /// Scans every chapter list in turn. Returns the entry for the instance id, or null if that
    /// instance was never reported.
    /// </summary>
    public HKFuBenItemData GetFuBenDatById(int _instanceId)
    {

        int[] _keyAry = FuBenItems.Keys.ToArray<int>();
        for (int i = 0; i < _keyAry.Length; i++)
        {
            List<HKFuBenItemData> _itemList = FuBenItems[_keyAry[i]];
            for (int j = 0; j < _itemList.Count; j++)
            {
                HKFuBenItemData _itemData = _itemList[j];

                if (_itemData.MTableInstanceData.id == _instanceId)
                {
                    return _itemData;

                }
            }
        }

        return null;
    }

    /// <summary>
    /// 根据副本Id得到通关结果
    /// </summary>
    /// <param name="_instanceId"></param>
    /// <returns></returns>
    public bool GetInstancePassState(int _instanceId)
    {
        HKFuBenItemData _temp = GetFuBenDatById(_instanceId);
        // An instance that was never reported counts as not passed.
        if (_temp != null && _temp.isPass)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 隔天重置副本挑战量
    /// </summary>
    public void ResetEnterNum()
    {
        int[] _keyAry = FuBenItems.Keys.ToArray<int>();
        for (int i = 0; i < _keyAry.Length; i++)
        {
            List<HKFuBenItemData> _itemList = FuBenItems[_keyAry[i]];
            for (int j = 0; j < _itemList.Count; j++)
            {
                HKFuBenItemData _item = _itemList[j];
                // Only the daily count is cleared; pass state and stars stay.
                _item.enterNum = 0;
            }
        }
    }

    /// <summary>
    /// 剩余可挑战次数
    /// </summary>
    public int GetCanAttackNum(int _instanceId)
    {

        table_instance_model _data = DataBaseManager<HKInstanceModelManager, table_instance_model>.GetInstance().GetInstanceModelById(_instanceId);
        HKFuBenItemData _fubenData = HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().GetFuBenDatById(_instanceId);
        // A daily_limit of -1 means no limit and reports 999 remaining. Otherwise the result is
        // the limit minus the entries made, with an unreported instance counted as 0 entries:
        // limit 5 with 2 entered gives 3.
        if (_data.daily_limit == -1) { return 999; }

        int num = _data.daily_limit - (_fubenData != null ? _fubenData.enterNum : 0);
        return num;
    }

    public int GetAttackNum(int _instanceId)
    {

        int num = HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().GetCanAttackNum(_instanceId);
        table_instance_model _data = DataBaseManager<HKInstanceModelManager, table_instance_model>.GetInstance().GetInstanceModelById(_instanceId);

        // The result is 10 when 10 or more remain or when none remain; otherwise it is the full
        // daily limit. Examples: no limit (999) gives 10, limit 5 with 2 used gives 5, and limit 5
        // fully used gives 10.
        if (num >= 10 || num == 0)
        {
            num = 10;
        }
        else
        {
            num = _data.daily_limit;
        }
        return num;
    }

    /// <summary>
    /// 章节是否已解锁
    /// </summary>
    public bool GetChapterUnlockState(int _chapterId, int _difficulty)
    {

        // A chapter counts as unlocked when its id is at or below the newest chapter with a
        // matching entry. Because that value starts at 1, chapter 1 always passes.
        int newUnlockChapterId = NewestUnlockChapterId(_difficulty);
        if (_chapterId <= newUnlockChapterId)
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// 是否解锁精英关卡
    /// </summary>
    public bool HaveUnlockHard()
    {
        //功能解锁
        bool open = HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Instance_Elite);
        // The module gate is checked first; when it is closed, no chapter is checked.
        if (!open)
        {
            return false;
        }

        int[] _keyAry = FuBenItems.Keys.ToArray<int>();
        bool haveUnlockHard = false;
        for (int i = 0; i < _keyAry.Length; i++)
        {
            // Checks each recorded chapter id at difficulty 2. Because NewestUnlockChapterId
            // starts at 1, a recorded chapter 1 counts as unlocked even when there are no
            // difficulty-2 entries.
            haveUnlockHard = GetChapterUnlockState(_keyAry[i], 2);
            if (haveUnlockHard)
            {
                break;
            }
        }

        return haveUnlockHard;
    }

    /// <summary>
    /// 根据不同的章节和关卡难度去判断出该章节中已通关的副本所得的星星数目
    /// </summary>
    /// <param name="_chapterId"></param>
    /// <param name="_difficulty"></param>
    /// <returns></returns>
    public int GetStarsByChapterId(int _chapterId, int _difficulty)
    {
        int num = 0;
        List<HKFuBenItemData> _list;
        if (FuBenItems.TryGetValue(_chapterId, out _list))
        {
            for (int i = 0; i < _list.Count; i++)
            {
                HKFuBenItemData item = _list[i];
                if (item.MTableInstanceData.difficulty == _difficulty)
                {
                    int _instance_difficulty = item.MTableInstanceData.instance_difficulty;
                    // Entries whose instance_difficulty is 4 or 5 add no stars. For example,
                    // entries with 3 stars, 2 stars and 3 stars (the last of type 4) give 5.
                    if ((_instance_difficulty != 4) && (_instance_difficulty != 5))
                    {
                        num = num + _list[i].star;
                    }
                }
            }
        }
        return num;
    }

    /// <summary>
    /// 章节是否通过（章节所有副本都已通过）
    /// </summary>
    public bool GetPassStateOfChapter(int _chapterId, bool _isHard)
    {
        // _isHard selects difficulty 2; otherwise difficulty 1 is used.
        int _difficulty = _isHard ? 2 : 1;
        if (!FuBenItems.ContainsKey(_chapterId))
        {
            return false;
        }
        bool finish = false;
        List<HKFuBenItemData> _item = FuBenItems[_chapterId];
        // Every table row for this chapter and difficulty needs a passed entry, and one unreported
        // or unpassed row makes the result false. For a recorded chapter with no table rows, the
        // result is true.
        List<table_instance_model> _temp2 = DataBaseManager<HKInstanceModelManager, table_instance_model>.GetInstance().GetInstanceModelListById(_chapterId, _difficulty);
        for (int i = 0; i < _temp2.Count; i++)
        {
            finish = false;
            table_instance_model _model = _temp2[i];
            for (int j = 0; j < _item.Count; j++)
            {
                HKFuBenItemData _itemData = _item[j];
                if (_itemData.MTableInstanceData.id == _model.id)
                {
                    if (_itemData.isPass)
                    {
                        finish = true;
                        break;
                    }
                }
            }
            if (!finish)
            {
                return false;
            }
        }
        return true;
    }

    public void UpgradeInstanceOfLeague(bool _myself, int _instanceId, int _leagueId = 0)
    {
        if (_myself)
        {
            // The player's own result is always marked, with no guild check.
            if (!m_instanceOfLeague.Contains(_instanceId))
            {
                m_instanceOfLeague.Add(_instanceId);
            }
            return;
        }

        bool isInGuild = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsHaveGuild();
        // Without a guild nothing changes. With a guild, the instance is marked when the reporting
        // league is the player's guild and unmarked otherwise.
        if (isInGuild && HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsHaveGuild())
        {
            int leageueId = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildId;
            if (_leagueId == leageueId)
            {
                if (!m_instanceOfLeague.Contains(_instanceId))
                {
                    m_instanceOfLeague.Add(_instanceId);
                }
            }
            else
            {
                if (m_instanceOfLeague.Contains(_instanceId))
                {
                    m_instanceOfLeague.Remove(_instanceId);
                }
            }
        }
    }

    public bool ShowLeagueIconByInstanceId(int _intanceId)
    {
        // True only for ids marked through UpgradeInstanceOfLeague.
        if (m_instanceOfLeague.Contains(_intanceId))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    ///  战力系数（我的战斗力/推荐副本的战力）
    /// </summary>
    public float GetPowerValueScore(int _instanceId)
    {
        //我的战斗力
        long yourHeroPower = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.power;
        table_instance_model _temp = DataBaseManager<HKInstanceModelManager, table_instance_model>.GetInstance().GetInstanceModelById(_instanceId);
        table_instance_config _tempconfig = DataBaseManager<HKInstanceConfigManager, table_instance_config>.GetInstance().GetDataById(_temp.defence_instance_config_id);
        int recommondPower = _tempconfig.gs_recommend;
        // Divides hero power by the recommended power of the instance's defence config, for
        // example 5000 / 4000 = 1.25. The 1.0f factor makes this a float division.
        float numRate = yourHeroPower * 1.0f / recommondPower;
        return numRate;
    }

    public void ClearData()
    {
        // Resets the record and the quick-attack rewards. The hard-chapter, first-recharge and
        // isFirstDead flags keep their values.
        if (FuBenItems != null)
        {
            this.FuBenItems.Clear();
            this.m_quickAttackRewardDic.Clear();
        }
        m_instanceOfLeague.Clear();
        m_InstanceBastPass = null;

        m_showUnlockChapter = false;
        m_showPassChapter = false;
    }

    /// <summary>
    /// 某个章节的最新可挑战的副本
    /// </summary>
    /// <returns></returns>
    public table_instance_model GetNewUnlockInstanceByChapterId(int _chapterId)
    {
        table_instance_model _instance_model = null;

        List<HKFuBenItemData> _list;
        if (FuBenItems.TryGetValue(_chapterId, out _list))
        {
            for (int i = 0; i < _list.Count; i++)
            {
                HKFuBenItemData item = _list[i];
                // Picks the entry with the highest instance_order in the chapter, whatever its
                // difficulty or type. On a tie the earlier entry is kept, and an unrecorded
                // chapter gives null.
                if (_instance_model == null)
                {
                    _instance_model = item.MTableInstanceData;
                }
                else if (_instance_model.instance_order < item.MTableInstanceData.instance_order)
                {
                    _instance_model = item.MTableInstanceData;
                }
            }
        }

        return _instance_model;
    }
}
