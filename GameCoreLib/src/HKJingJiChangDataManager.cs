/*
 * Loads the rank reward table and answers lookups by row id or by a rank that falls inside a row's
 * min_rank–max_rank range. Three helpers ask HKUIManager for JingJiChangWindow or DuoBaoWindow and
 * forward a reset call when a window is returned.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 竞技场和夺宝排名奖励相关数据
/// </summary>
[DataManager ("xianxue_rank_reward")]
public class HKJingJiChangDataManager : DataBaseManager<HKJingJiChangDataManager, table_xianxue_rank_reward>
{
	public Dictionary<int, table_xianxue_rank_reward> Datas = new Dictionary<int, table_xianxue_rank_reward>();

    #region override method
    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; ++i)
        {
            table_xianxue_rank_reward item = rawDatas[i];
            // Null rows are skipped, and only the first row for a repeated id is kept.
            if (null == item) continue;
            if (!Datas.ContainsKey(item.id))
            {
                Datas.Add(item.id, item);
            }
        }
    }

    public table_xianxue_rank_reward GetDataById(int _id)
    {
        if (!Datas.ContainsKey(_id)) return null;
        return Datas [_id];
    }

    public table_xianxue_rank_reward GetDataByRankingLevel(int _level)
    {
        // Both range ends are inclusive: a row with min_rank 4 and max_rank 10 matches ranks 4
        // through 10. If ranges overlap, the first match in dictionary enumeration order wins.
        // Returns null when no range holds the rank.
        foreach (var item in Datas.Values)
        {
            if (_level >= item.min_rank && _level <= item.max_rank)
            {
                return item;
            }
        }
        return null;
    }

    public void ResetJingjichangWinItemsRed()
    {
        var window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<JingJiChangWindow>(HKUIDefine.WindowType.JingJiChangWindow, false);

        // Nothing happens when HKUIManager gives back no window.
        if (null != window)
        {
            window.ResetItemsRed();
        }
    }

    public void ResetJingjichangWinSingleItemRed(HKModuleDefine.moduleType _moduleType)
    {
        var window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<JingJiChangWindow>(HKUIDefine.WindowType.JingJiChangWindow, false);

        if (null != window)
        {
            window.ResetSingleItemRed(_moduleType);
        }
    }

    public void ResetDuoBaoWinSingleItemRed(HKModuleDefine.moduleType _moduleType)
    {
        var window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<DuoBaoWindow>(HKUIDefine.WindowType.DuoBaoWindow, false);

        if (null != window)
        {
            window.ResetSingleItemRed(_moduleType);
        }
    }

    #endregion

}
