/*
 * Loads the turned_jinsheng table rows through the base loader and indexes them by id, so
 * GetTurnedData can look one up; it returns null for an id that is absent.
 */
using System.Collections.Generic;

[DataManager("turned_jinsheng", null)]
public class HKTableTrunedJinShengDataManager : DataBaseManager<HKTableTrunedJinShengDataManager, table_turned_jinsheng>
{
    public Dictionary<int, table_turned_jinsheng> turnedDatas = new Dictionary<int, table_turned_jinsheng>();
    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_turned_jinsheng rawData = rawDatas[i];
            // When two rows share an id, the first row read is kept and later ones are skipped.
            if (!turnedDatas.ContainsKey(rawData.id))
            {
                turnedDatas.Add(rawData.id,rawData);
            }
            
        }
    }

    public table_turned_jinsheng GetTurnedData(int _id)
    {
        table_turned_jinsheng data = null;
        if (turnedDatas.TryGetValue(_id,out data))
        {
            return data;
        }

        return null;
    }
}
