using System;

/// <summary>
/// One row of the stone_strengthen_state table, keyed by id in the manager's Datas.
/// </summary>
[System.Serializable]
public class table_stone_strengthen_state : HKDataModelInterface
{
    ///<summary>
    /// csharp_name=id,描述=强化状态
    /// is_search_index=1
    ///</summary>
    public int id;

    ///<summary>
    /// csharp_name=name,描述=名称
    /// is_search_index=0
    ///</summary>
    public string name;

    ///<summary>
    /// csharp_name=name_i18n,描述=名称
    /// is_search_index=0
    ///</summary>
    public string name_i18n;

    ///<summary>
    /// csharp_name=effect,描述=具体效果
    /// is_search_index=0
    ///</summary>
    public string effect;


    /// <summary>
    /// Always returns false for any input.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
