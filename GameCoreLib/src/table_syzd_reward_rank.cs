using System;
using System.Collections.Generic;

/// <summary>
/// 表格描述:table_syzd_reward_rank
/// Row of table table_syzd_reward_rank. Only the Lua bridge names this type, so no column is read by the C# code
/// and none is declared here; the table loader fills only the fields a row declares.
/// </summary>
[Serializable]
public class table_syzd_reward_rank : HKDataModelInterface
{
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
