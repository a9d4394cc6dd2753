using System.Collections.Generic;

[DataManager("mercen_resonance")]
public class HKMercenResonanceManager : DataBaseManager<HKMercenResonanceManager, table_mercen_resonance>
{
    private Dictionary<int, table_mercen_resonance> resonanceDic = new Dictionary<int, table_mercen_resonance>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            resonanceDic[rawDatas[i].id] = rawDatas[i];
        }
    }

    /// <summary>
    /// 按共鸣等级取一行，没有(如超过满级)返回null
    /// </summary>
    public table_mercen_resonance GetModelDescTableById(int _id)
    {
        table_mercen_resonance model;
        resonanceDic.TryGetValue(_id, out model);
        return model;
    }
}
