/*
 * A row of the jingpo_model table; UpNeedItems starts empty and is filled from up_item_id by
 * JingpoModelManager.ParseNeedItem.
 */
using System.Collections.Generic;
using LitJson;
using System;

[System.Serializable]
public class table_jingpo_model : HKDataModelInterface
{
    public int id;
    public int stage;   //阶数
    public int num; //需要的数量
    public int up_jinbi;    //金币数量
    public string up_item_id;   //需要的道具  道具id#数量&道具id#数量

    /// <summary>
    /// 升级需要的道具
    /// </summary>
    public List<RewardItem> UpNeedItems
    {
        get
        {
            return upNeedItems;
        }
        set
        {
            upNeedItems = value;
        }
    }
    /// <summary>
    /// The list is created with the object, so parsing can clear and append without a null check
    /// unless the setter assigns null.
    /// </summary>
    private List<RewardItem> upNeedItems = new List<RewardItem>();

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
