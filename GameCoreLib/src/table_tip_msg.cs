/*
 * Holds one tip_msg row, an id with its text in value and value_i18n plus a priority;
 * CompatibleLocalFiled returns false for every field.
 */
using System;

[Serializable]
public class table_tip_msg : HKDataModelInterface
{
    /// <summary>
    /// 数据ID
    /// </summary>
    public int id;
    /// <summary>
    /// 对话
    /// </summary>
    public string value;
    public int priority;
    public string value_i18n;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
