/*
 * Keeps the ids from the last_open_window table and answers whether a window type's numeric value
 * is one of them. The description text is stored but never read back.
 */
using System.Collections.Generic;
using LitJson;

/// <summary>
/// 上一次打开界面管理器
/// </summary>
[DataManager("last_open_window")]
public class HKLastOpenWindowDataManager : DataBaseManager<HKLastOpenWindowDataManager, table_last_open_window>
{
    private Dictionary<int, string> datas = new Dictionary<int, string>();

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="_tableName"></param>
    /// <param name="_typeFullName"></param>
    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_last_open_window temp = rawDatas[i];
            if (temp == null)
            {
                continue;
            }

            // Unlike the other loaders there is no ContainsKey guard, so a repeated id makes
            // Dictionary.Add throw and stops the load. Null rows are skipped.
            datas.Add(temp.id, temp.des);
        }
    }

    /// <summary>
    /// 指定界面是否为新添加上去的界面
    /// </summary>
    /// <param name="_windowType"></param>
    /// <returns>true:指定_windowtype界面类型为新添加上去的界面 false:指定_windowType类型，是原先存在的界面(1000版本存在的界面类型) </returns>
    public bool Is(HKUIDefine.WindowType _windowType)
    {
        // The enum is compared by its integer value, so a window type counts as listed only if
        // that exact number appears as an id.
        if (datas.ContainsKey((int)_windowType))
        {
            return true;
        }

        return false;
    }
}
