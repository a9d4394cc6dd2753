/*
 * Indexes recharge_day rows by id, and groups them under a "day_round" string key. GetDataByDay
 * returns the rows for a day and round sorted by level. A duplicate id throws during loading. Both
 * lookups return null on a miss rather than an empty result.
 */
using System;
using System.Collections.Generic;
using System.Linq;


/// <summary>
/// recharge_day表解析
/// </summary>
[DataManager("recharge_day")]
public class HKRechargeDayManager : DataBaseManager<HKRechargeDayManager, table_recharge_day>
{
    private readonly Dictionary<int, table_recharge_day> dataIds;
    /// <summary>
    /// For example, day 3 and round 1 give the key "3_1". Rows with the same key keep their table
    /// order.
    /// </summary>
    private readonly Dictionary<string, List<table_recharge_day>> datas; 

    public HKRechargeDayManager()
    {
        this.dataIds = new Dictionary<int, table_recharge_day>();
        this.datas = new Dictionary<string, List<table_recharge_day>>();
    }

    public override void LoadTableData (string _tableName, string _typeFullName)
    {
        base.LoadTableData (_tableName, _typeFullName);
        string tempKey = string.Empty;
        for (int i = 0; i < rawDatas.Count; i++) {
            var config = rawDatas [i];
            // A duplicate id throws ArgumentException and stops the load.
            dataIds.Add(config.id, config);
            tempKey = string.Format("{0}_{1}", config.day, config.round);
            if (!datas.ContainsKey(tempKey))
            {
                datas.Add(tempKey,new List<table_recharge_day>());
            }
            datas[tempKey].Add(config);
        }
    }

    public table_recharge_day GetDataById(int _id)
    {
        if (this.dataIds.ContainsKey(_id))
        {
            return this.dataIds[_id];
        }
        return null;
    }

    public List<table_recharge_day> GetDataByDay(int _day, int _round)
    {
        string key = string.Format("{0}_{1}", _day, _round);
        if (this.datas.ContainsKey(key))
        {
            // Builds a new sorted list on each call, in ascending level order. OrderBy is stable,
            // so rows with equal levels stay in table order.
            return this.datas[key].OrderBy(l=>l.level).ToList();
        }
        // Callers must check for null when no row has this day and round.
        return null;
    }
}

[Serializable]
public class table_recharge_day : HKDataModelInterface
{
    /// 累计充值天数
    public int id;
	/// 档位
	public int day;
	/// 累计金额
	public int level;
	/// 奖励库
	public string reward_items;
	/// 活动用到的影子轮数
	public int round;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
