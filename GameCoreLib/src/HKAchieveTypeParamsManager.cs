/*
 * Stores achievement type rows keyed by their achieve_type. While loading, it also registers each
 * row with the achievement data manager.
 */
using System.Collections.Generic;

/// <summary>
/// 成就类型数据管理
/// </summary>
[DataManager("achieve_type_params")]
public class HKAchieveTypeParamsManager : DataBaseManager<HKAchieveTypeParamsManager, table_achieve_type_params>
{
    private readonly Dictionary<int, table_achieve_type_params> AchieveTypeParamsDic = new Dictionary<int, table_achieve_type_params>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            var data = rawDatas[i];
            // Rows are keyed by achieve_type. A repeated type makes Add throw, and it throws
            // before that row reaches AddUpAchieveTypeData.
            this.AchieveTypeParamsDic.Add(data.achieve_type, data);
            HKSingletonMonoBehaviour<HKAchieveDataManager>.GetInstance().AddUpAchieveTypeData(data);
        }
    }

    public table_achieve_type_params GetAchieveTypeById(int _typeId)
    {
        table_achieve_type_params result;
        if (this.AchieveTypeParamsDic.TryGetValue(_typeId, out result))
        {
            return result;
        }

        // An unknown type id returns null.
        return null;
    }
}
