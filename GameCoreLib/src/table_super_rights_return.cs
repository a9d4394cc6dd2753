using System;
using System.Collections.Generic;

/// <summary>
/// 表格描述:table_super_rights_return
/// Row of table table_super_rights_return. Only the Lua bridge names this type, so no column is read by the C# code
/// and none is declared here; the table loader fills only the fields a row declares.
/// </summary>
[Serializable]
public class table_super_rights_return : HKDataModelInterface
{
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
