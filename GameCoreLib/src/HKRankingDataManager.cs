/*
 * Keeps leaderboard state per ranking type: a list of entries for each type, and the local
 * player's rank for each type. SetRankingListData stores a list and replaces any list already held
 * for that type. The getters return null or 0 when the type has no entry, so callers must handle
 * that. ClearData empties both maps. HKRankingListData is a separate flat record with fields per
 * game mode, while the manager itself stores HKRankingListData_New lists.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKRankingListData
{
    public HKRankingListDefine.Type rankType;
    public int Id;
    public string name;
    public int job;

    public int ranking;
    public int rankingValue;

    public bool onLine;

    // 试炼
    public bool isShiLian;
    // 佣兵
    public int mercenID;
    public int mercenStar;
    public int mercenLevel;
    public int mercenFightValue;

    // 帮会
    public string groupName;
    public int groupLevel;
    public int iconID;


    // 狩猎
    public int huntKillLevel;
    public int huntKillNum;
    public int huntIntegral;

    // 大乱斗
    public int palyerLv;

    // 遭遇战
    public int taiTanJiFen;
    public int taiTanEnterNum;

    // 目标
    public int MuBiaoAwardType;

    /// <summary>
    /// Each new record gets its own JifenItem instance, so the field starts non-null.
    /// </summary>
    public table_time_fam_jifen_reward JifenItem = new table_time_fam_jifen_reward();
}

public class HKRankingDataManager : HKSingletonMonoBehaviour<HKRankingDataManager>
{
    /// <summary>
    /// 排行榜数据
    /// </summary>
    public Dictionary<HKRankingListDefine.Type, List<HKRankingListData_New>> rankingListDict = new Dictionary<HKRankingListDefine.Type, List<HKRankingListData_New>>();


    /// <summary>
    /// 我的排名数据
    /// </summary>
    public Dictionary<HKRankingListDefine.Type, int> myRanking = new Dictionary<HKRankingListDefine.Type, int>();


    /// <summary>
    /// 保存排行榜数据
    /// </summary>
    /// <param name="_rankType"></param>
    /// <param name="_list"></param>
    public void SetRankingListData(HKRankingListDefine.Type _rankType, List<HKRankingListData_New> _list)
    {
        // Dictionary.Add throws on a duplicate key, so any old entry is removed first. The net
        // effect is the same as assigning through the indexer. The caller's list is stored by
        // reference.
        if (rankingListDict.ContainsKey(_rankType))
        {
            rankingListDict.Remove(_rankType);
        }
        rankingListDict.Add(_rankType, _list);
    }

    /// <summary>
    /// 获取排行榜数据
    /// </summary>
    /// <param name="_rankType"></param>
    /// <returns></returns>
    public List<HKRankingListData_New> GetRankingListDataByType(HKRankingListDefine.Type _rankType)
    {
        if (rankingListDict.ContainsKey(_rankType))
        {
            return rankingListDict[_rankType];
        }
        // A null result means no list was ever stored for this type, or it was cleared.
        return null;
    }


    /// <summary>
    /// 获取我的排名
    /// </summary>
    /// <returns></returns>
    public int GetMyRankingByType(HKRankingListDefine.Type _rankType)
    {
        if (myRanking.ContainsKey(_rankType))
        {
            return myRanking[_rankType];
        }
        // A missing entry also returns 0, so callers cannot tell a stored 0 from no data.
        return 0;
    }


    /// <summary>
    /// Empties both maps; later lookups return null or 0 until data is set again.
    /// </summary>
    public void ClearData()
    {
        rankingListDict.Clear();
        myRanking.Clear();
    }
}
