/*
 * Indexes the rows of the juewei_jifen_access_way table by acces_id and keeps a running AccessTime
 * counter on each row. LoadTableData fills the dictionary after the base load and sets every kept
 * counter to 0. UpdateAccessTime then sets or increments a counter, and GetJueweiAccessWaysData
 * returns the rows ordered by id.
 */
using LitJson;
using System.Collections.Generic;

/// <summary>
/// 忠诚度获取途径
/// </summary>
[DataManager("juewei_jifen_access_way")]
public class HKJueweiJifenAccessManager : DataBaseManager<HKJueweiJifenAccessManager, table_juewei_jifen_access_way>
{
    //数据
    public Dictionary<int, table_juewei_jifen_access_way> accessWayData = new Dictionary<int, table_juewei_jifen_access_way>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_juewei_jifen_access_way temp = rawDatas[i];
            // Only the first row for an acces_id is stored and reset to 0; later rows with the
            // same id are skipped and never counted.
            if (!accessWayData.ContainsKey(temp.acces_id))
            {
                accessWayData.Add(temp.acces_id, temp);
                this.UpdateAccessTime(temp.acces_id, 0);
            }
        }
    }

    /// <summary>
    /// With the default -1 the stored counter is incremented, so 4 becomes 5; any other value
    /// overwrites it. An id not in the table is ignored.
    /// </summary>
    public void UpdateAccessTime(int _id, int _times = -1)
    {
        if (accessWayData.ContainsKey(_id))
        {
            if (_times == -1)
            {
                _times = accessWayData[_id].AccessTime + 1;
            }
            accessWayData[_id].AccessTime = _times;
        }
    }

    public List<table_juewei_jifen_access_way> GetJueweiAccessWaysData()
    {
        List<table_juewei_jifen_access_way> _accessWays = new List<table_juewei_jifen_access_way>();
        foreach (var accessWayItem in accessWayData)
        {
            if (accessWayItem.Value != null)
            {
                _accessWays.Add(accessWayItem.Value);
            }
        }
        // The result is ascending by acces_id whatever the dictionary's enumeration order, so ids
        // 3, 1, 2 come back as 1, 2, 3.
        _accessWays.Sort((table_juewei_jifen_access_way a, table_juewei_jifen_access_way b) => { return a.acces_id.CompareTo(b.acces_id); });
        return _accessWays;
    }
}
