using System.Collections.Generic;
using System.Linq;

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
    /// Once every table is loaded, each grade that the mercenary model rows name gets this table's
    /// highest level as its resonance cap (HKMercenNetData.mercenResonanceMaxLevel). A guess: no
    /// reply, table or game parameter names a cap per grade.
    /// </summary>
    public override void LoadCompleteEvent()
    {
        base.LoadCompleteEvent();
        int maxLevel = resonanceDic.Count > 0 ? resonanceDic.Keys.Max() : 0;
        foreach (int grade in DataBaseManager<HKMercenModelManager, table_mercen_model>.GetInstance().GetGrades())
        {
            HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().mercenResonanceMaxLevel[grade] = maxLevel;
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
