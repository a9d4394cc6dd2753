/*
 * One power or level reward row; value is a long and items stays raw text; CompatibleLocalFiled
 * always returns false.
 */
using System;

/// <summary>
/// 福利:战力(type 1)或等级(type 2)达到value时的奖励
/// </summary>
[Serializable]
public class table_wel_power_uplevel : HKDataModelInterface
{
    public int id;
    public int type;
    public string name_i18n;
    public long value;
    public string items;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
