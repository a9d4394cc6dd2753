/*
 * Indexes lottery rows two ways: by unique id in allData, and grouped by lottery_count in
 * stepData. LoadTableData fills both in one pass over rawDatas after the base load. GetDataById
 * reads allData and GetStepData reads stepData.
 */
using System.Collections.Generic;

[DataManagerAttribute("lottery_lucky")]
public class HKLotteryLuckyManager : DataBaseManager<HKLotteryLuckyManager, table_lottery_lucky>
{
    #region Dictionary
    public readonly Dictionary<int, table_lottery_lucky> allData = new Dictionary<int, table_lottery_lucky>();
    /// <summary>
    /// Each list keeps its rows in table order for one lottery_count, with the byte count widened
    /// to an int key.
    /// </summary>
    public readonly Dictionary<int, List<table_lottery_lucky>> stepData = new Dictionary<int, List<table_lottery_lucky>>();
    #endregion
    #region Interface

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            var item = rawDatas[i];
            // Add throws on a duplicate id.
            allData.Add(item.id, item);
            List<table_lottery_lucky> lotteryList;
            // The first row with a new count creates its list, and later rows with that count
            // append to the same list.
            if (!stepData.TryGetValue(item.lottery_count, out lotteryList))
            {
                lotteryList = new List<table_lottery_lucky>();
                stepData.Add(item.lottery_count, lotteryList);
            }

            lotteryList.Add(item);
            AnalysisData(item);
        }
    }

    public void AnalysisData(table_lottery_lucky tempModel)
    {
    }

    public table_lottery_lucky GetDataById(int _id)
    {
        table_lottery_lucky result = null;
        allData.TryGetValue(_id, out result);
        return result;
    }

    public List<table_lottery_lucky> GetStepData(int _step)
    {
        List<table_lottery_lucky> result = null;
        stepData.TryGetValue(_step, out result);
        // Returns null, not an empty list, when no row has that count. The list returned is the
        // stored one, so changes to it show up in later calls.
        return result;
    }
    #endregion
}

[System.Serializable]
public class table_lottery_lucky : HKDataModelInterface
{
    public int id;
    public byte lottery_count;
    public int diamond_cost;
    public int diamond;
    public byte grade;
    public int weight;
    public string icon;
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
