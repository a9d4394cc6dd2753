using System;
using System.Collections.Generic;

/// <summary>
/// One row of tanlan_config. AllBeishu is not a table column. HKTanlanConfigManager.GetAllBeishu
/// fills it from buy_double when the row loads.
/// </summary>
[System.Serializable]
public class table_tanlan_config : HKDataModelInterface
{
    ///<summary>
    /// csharp_name=id,描述=
    /// is_search_index=1
    ///</summary>
    public int id;

    ///<summary>
    /// csharp_name=server_instance_id,描述=
    /// is_search_index=0
    ///</summary>
    public int server_instance_id;

    ///<summary>
    /// csharp_name=buy_double,描述=双倍购买匹配
    /// is_search_index=0
    ///</summary>
    public string buy_double;

    ///<summary>
    /// csharp_name=icon,描述=icon
    /// is_search_index=0
    ///</summary>
    public string icon;

    ///<summary>
    /// csharp_name=name_i18n,描述=明文
    /// is_search_index=0
    ///</summary>
    public string name_i18n;

    ///<summary>
    /// csharp_name=tanlan_desc,描述=desc
    /// is_search_index=0
    ///</summary>
    public string tanlan_desc;

    ///<summary>
    /// csharp_name=tanlan_desc_i18n,描述=desc明文
    /// is_search_index=0
    ///</summary>
    public string tanlan_desc_i18n;

    ///<summary>
    /// csharp_name=model_open_id,描述=对应奇遇副本id
    /// is_search_index=0
    ///</summary>
    public int model_open_id;

    ///<summary>
    /// csharp_name=moop_diamond,描述=扫荡钻石消耗
    /// is_search_index=0
    ///</summary>
    public int moop_diamond;

    /// <summary>
    /// Starts as an empty list so GetAllBeishu can call Clear straight away. Assigning null through
    /// the setter would make the next GetAllBeishu throw.
    /// </summary>
    private List<RewardItem> allBeishu = new List<RewardItem>();

    // 获取所有预先准备的倍数
    public List<RewardItem> AllBeishu
    {
        get { return this.allBeishu; }
        set { this.allBeishu = value; }
    }

    /// <summary>
    /// Always returns false for any field.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
