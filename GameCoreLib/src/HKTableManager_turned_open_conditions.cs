/*
 * Builds an id-keyed table of turned-open-condition rows after the base loader fills rawDatas, and
 * looks up one row by id, returning null when no row matches.
 */
using System.Collections.Generic;
using System.Linq;

[DataManager("turned_open_conditions")]
public class HKTableManager_turned_open_conditions : DataBaseManager<HKTableManager_turned_open_conditions, table_turned_open_conditions>
{
    public Dictionary<int, table_turned_open_conditions> turnedDatas = new Dictionary<int, table_turned_open_conditions>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < this.rawDatas.Count; ++i)
        {
            var tmpData = this.rawDatas[i];
            // When several rows share an id, only the first one in rawDatas is kept, and later
            // ones are skipped instead of making Add throw.
            if (!turnedDatas.ContainsKey(tmpData.id))
                turnedDatas.Add(tmpData.id, tmpData);
        }
    }

    public table_turned_open_conditions GetADataById(int id)
    {
        // Copies the stored values to a list and scans them in order; with ids 3 and 7 stored,
        // asking for 5 finishes the loop without a match and returns null.
        var tmpdatas = turnedDatas.Values.ToList();
        table_turned_open_conditions tmpdata = null;
        if (tmpdatas.Count != 0)
        {
            for (int i = 0; i < tmpdatas.Count; i++)
            {
                if (tmpdatas[i].id == id)
                {
                    tmpdata = tmpdatas[i];
                    break;
                }
            }
        }
        return tmpdata;
    }

}
