using System.Collections.Generic;

/// <summary>
/// The module-open table: when each module unlocks, its name, window and picture. Rows are kept
/// by module; the loading pictures are kept by the level their modules unlock at.
/// </summary>
[DataManager("model_open")]
public class HKModuleOpenManager : DataBaseManager<HKModuleOpenManager, table_model_open>
{
    public Dictionary<HKModuleDefine.moduleType, table_model_open> Data = new Dictionary<HKModuleDefine.moduleType, table_model_open>();

    /// <summary>
    /// Unlock level -> pictures of the modules unlocking at it; the levels in ascending order.
    /// </summary>
    public Dictionary<int, List<string>> loadingImgDic = new Dictionary<int, List<string>>();
    public List<int> loadingImgDicKeyList = new List<int>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        Data.Clear();
        loadingImgDic.Clear();
        loadingImgDicKeyList.Clear();
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_model_open row = rawDatas[i];
            HKModuleDefine.moduleType type = (HKModuleDefine.moduleType)row.model_id;
            // The first row of a module wins.
            if (!Data.ContainsKey(type))
            {
                Data.Add(type, row);
                // The upcoming-function preview and the fast-level cache keep their rows of it.
                HKSingletonMonoBehaviour<HKPreviewFunctionDataManager>.GetInstance().LoadModuleOpenTableDeal(row);
                HKSingletonMonoBehaviour<HKTishengDataManager>.GetInstance().SetCacheIsAdvanceList(row);
            }
            if (string.IsNullOrEmpty(row.model_pic))
            {
                continue;
            }
            List<string> pics;
            if (!loadingImgDic.TryGetValue(row.unlock_level, out pics))
            {
                pics = new List<string>();
                loadingImgDic.Add(row.unlock_level, pics);
                loadingImgDicKeyList.Add(row.unlock_level);
            }
            pics.Add(row.model_pic);
        }
        loadingImgDicKeyList.Sort();
    }

    /// <summary>
    /// The module's row; null when the table has none.
    /// </summary>
    public table_model_open GetModuleOpenDataByModuleId(HKModuleDefine.moduleType _type)
    {
        table_model_open row;
        Data.TryGetValue(_type, out row);
        return row;
    }
}
