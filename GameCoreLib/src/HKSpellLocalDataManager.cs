/*
 * Indexes local spell definitions by spellId. Rows come either from the base table load or one at
 * a time through AddSpellLocalData, and both paths go through the same insert.
 */
using System.Collections.Generic;

/// <summary>
/// 技能本地定义（HKProtoData.SpellDefenitionData）的管理：按技能id找。
/// 数据的表名调用方没有给出，所以这里不带 DataManager 特性；行由 LoadTableData 或 AddSpellLocalData 放入
/// </summary>
public class HKSpellLocalDataManager : DataBaseManager<HKSpellLocalDataManager, HKProtoData.SpellDefenitionData>
{
    private readonly Dictionary<int, HKProtoData.SpellDefenitionData> spellDic = new Dictionary<int, HKProtoData.SpellDefenitionData>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        // The index is not cleared before loading, so rows added earlier through AddSpellLocalData
        // stay, and a loaded row with the same spellId replaces them.
        for (int i = 0; i < rawDatas.Count; i++)
        {
            AddSpellLocalData(rawDatas[i]);
        }
    }

    public void AddSpellLocalData(HKProtoData.SpellDefenitionData _data)
    {
        // Null rows are ignored, and a repeated spellId overwrites the earlier entry.
        if (_data != null)
        {
            spellDic[_data.spellId] = _data;
        }
    }

    /// <summary>
    /// 技能的本地定义，没有返回null
    /// </summary>
    public HKProtoData.SpellDefenitionData GetSpellLocalDataById(int _spellId)
    {
        HKProtoData.SpellDefenitionData data;
        spellDic.TryGetValue(_spellId, out data);
        return data;
    }
}
