using System;
using System.Collections.Generic;

/// <summary>
/// 表格描述:table_weapon_level
/// Row of table table_weapon_level. Only the Lua bridge names this type, so no column is read by the C# code
/// and none is declared here; the table loader fills only the fields a row declares.
/// </summary>
[Serializable]
public class table_weapon_level : HKDataModelInterface
{
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
