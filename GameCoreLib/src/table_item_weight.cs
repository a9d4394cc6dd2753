/*
 * A row of the item_weight table; Rewards starts empty and is filled from items_occ by
 * ItemWeightManager.GetRewardByData.
 */
using LitJson;
using System.Collections.Generic;

[System.Serializable]
public class table_item_weight : HKDataModelInterface
{
    public int id;              //隐身权重id
    public int item_model_id;   //道具模板id
    public string items_occ;    //物品整装模型id#数量#出现概率&物品整装模型id#数量#出现概率&.......
    
    /// <summary>
    /// The list is created with the object, so Rewards is non-null unless the setter assigns null.
    /// </summary>
    private List<RewardItem> rewards = new List<RewardItem>();

    public List<RewardItem> Rewards
    {
        get
        {
            return rewards;
        }
        set
        {
            rewards = value;
        }
    }

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
