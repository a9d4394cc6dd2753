/*
 * Holds one cbdg task row: type, name, an items_id string, a condition type and a count.
 * CompatibleLocalFiled handles no column.
 */
using System;

/// <summary>
///     成就定国表
/// </summary>
[Serializable]
public class table_cbdg_task : HKDataModelInterface
{
    public int id;
    public int type;
    public string task_name;
    public string task_name_i18n;
    public string items_id;
    public int condition_type;
    public int num;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
