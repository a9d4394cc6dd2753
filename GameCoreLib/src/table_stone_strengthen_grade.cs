using System;

/// <summary>
/// One row of the stone_strengthen_grade table. The id holds the grade and is the key in the
/// manager's Datas.
/// </summary>
[System.Serializable]
public class table_stone_strengthen_grade : HKDataModelInterface
{
    ///<summary>
    /// csharp_name=id,描述=等级
    /// is_search_index=1
    ///</summary>
    public int id;

    ///<summary>
    /// csharp_name=odds,描述=概率系数
    /// is_search_index=0
    ///</summary>
    public int odds;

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
    /// csharp_name=rewards,描述=奖励
    /// is_search_index=0
    ///</summary>
    public string rewards;

    ///<summary>
    /// csharp_name=model,描述=模型（武道擂台中对应的模型资源）
    /// is_search_index=0
    ///</summary>
    public string model;


    /// <summary>
    /// Always returns false for any field name and value.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
