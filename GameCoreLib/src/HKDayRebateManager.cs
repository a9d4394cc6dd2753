/*
 * Loads the day_rebate table into a dictionary keyed by day_count. In the same pass it collects,
 * in table order, the rows whose ext_rewards text is non-empty. Lookups by day read the
 * dictionary, and the extra-reward queries scan the list.
 */
using System.Collections.Generic;
using System.Linq;

// ReSharper disable once CheckNamespace

[DataManager("day_rebate")]
public class HKDayRebateManager : DataBaseManager<HKDayRebateManager, table_day_rebate>
{
    /// <summary>
    /// Keyed by day_count. Dictionary.Add throws if two rows share a day.
    /// </summary>
    private readonly Dictionary<int, table_day_rebate> datas = new Dictionary<int, table_day_rebate>();
    /// <summary>
    /// Kept in rawDatas order. The next-reward scan takes the first match, so it finds the nearest
    /// later day only if the table lists days in ascending order.
    /// </summary>
    private readonly List<table_day_rebate> extRewardDatas = new List<table_day_rebate>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < this.rawDatas.Count; i++)
        {
            table_day_rebate item = this.rawDatas[i];
            this.datas.Add(item.day_count, item);
            if (!string.IsNullOrEmpty(item.ext_rewards))
            {
                this.extRewardDatas.Add(item);
            }
        }
    }

    /// <summary>
    /// Returns null for a day with no row.
    /// </summary>
    public table_day_rebate GetData(int _day)
    {
        if (this.datas.ContainsKey(_day))
        {
            return this.datas[_day];
        }

        return null;
    }

    /// <summary>
    /// Returns a new list on each call, or null rather than an empty list when nothing is loaded.
    /// </summary>
    public List<table_day_rebate> GetDataAll()
    {
        if (datas.Count > 0)
        {
            return this.datas.Values.ToList();
        }

        return null;
    }

    /// <summary>
    /// Hands out the internal list itself, so changes made by a caller show up in later queries.
    /// </summary>
    public List<table_day_rebate> GetExtRewardsAll()
    {
        return this.extRewardDatas;
    }

    /// <summary>
    /// Returns the first extra-reward row whose day_count is strictly greater than _day. Past the
    /// last one it returns the last entry. Example: days 3, 7 and 14 give 14 for _day 7 and also 14
    /// for _day 20. With no extra-reward rows, the index -1 throws ArgumentOutOfRangeException.
    /// </summary>
    public table_day_rebate GetNextExtRewardData(int _day)
    {
        for (int i = 0; i < this.extRewardDatas.Count; i++)
        {
            table_day_rebate item = this.extRewardDatas[i];
            if (item.day_count > _day)
            {
                return item;
            }
        }

        return this.extRewardDatas[this.extRewardDatas.Count - 1];
    }

    /// <summary>
    /// Collects every extra-reward row with day_count up to and including _currDay into a new list.
    /// Example: days 3, 7 and 14 with _currDay 7 give the rows for 3 and 7.
    /// </summary>
    public List<table_day_rebate> GetExtRewardDataByCurrDay(int _currDay)
    {
        List<table_day_rebate> result = new List<table_day_rebate>();
        for (int i = 0; i < this.extRewardDatas.Count; i++)
        {
            table_day_rebate item = this.extRewardDatas[i];
            if (item.day_count <= _currDay)
            {
                result.Add(item);
            }
        }

        return result;
    }
}
