using System;
using System.Collections.Generic;

/// <summary>
/// 表格描述:table_shengwu_level_stage
/// Row of table table_shengwu_level_stage. Only the Lua bridge names this type, so no column is read by the C# code
/// and none is declared here; the table loader fills only the fields a row declares.
/// </summary>
[Serializable]
public class table_shengwu_level_stage : HKDataModelInterface
{
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
