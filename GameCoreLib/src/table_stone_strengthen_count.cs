using System;

/// <summary>
/// One row of the stone_strengthen_count table. The id is the search index and the key in the
/// manager's Datas.
/// </summary>
[System.Serializable]
public class table_stone_strengthen_count : HKDataModelInterface
{
    ///<summary>
    /// csharp_name=id,描述=ID
    /// is_search_index=1
    ///</summary>
    public int id;

    ///<summary>
    /// csharp_name=diamond,描述=金额
    /// is_search_index=0
    ///</summary>
    public int diamond;

    ///<summary>
    /// csharp_name=item_id,描述=道具ID
    /// is_search_index=0
    ///</summary>
    public int item_id;

    ///<summary>
    /// csharp_name=item_num,描述=道具数量
    /// is_search_index=0
    ///</summary>
    public int item_num;

    ///<summary>
    /// csharp_name=odds_max,描述=概率系数上限
    /// is_search_index=0
    ///</summary>
    public int odds_max;

    ///<summary>
    /// csharp_name=multiple_max,描述=概率系数上限
    /// is_search_index=0
    ///</summary>
    public int multiple_max;

    ///<summary>
    /// csharp_name=multiple_min,描述=概率系数下限
    /// is_search_index=0
    ///</summary>
    public int multiple_min;


    /// <summary>
    /// Always returns false, whatever field name or value is passed.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
