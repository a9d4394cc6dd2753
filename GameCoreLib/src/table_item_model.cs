using System;
using System.Collections.Generic;

/// <summary>
/// One item model: what an item is, shows and does.
/// </summary>
[Serializable]
public class table_item_model : HKDataModelInterface
{
    public int id;
    public string name_i18n;
    public string icon;
    public string icon_name_i18n;
    public string des_i18n;
    public string com_from_des_i18n;
    public string come_from_ids;
    public string come_from_instance;
    public string avatar;
    public int kind;
    public int child_kind;
    public string kind_param;
    public int equipment_position;
    public int element_type;
    public byte grade;
    public int grade_limit;
    public int step;
    public int occupation_limit;
    public int order_id;
    public int power;
    public int recharge_limit;
    public int sale_price;
    public string special_effects;
    public int num;
    public int is_tanchuang;
    public string tanchuang_id;
    public int tanchuang_num;
    public int long_after_limit;
    public int use_cycle_limit;
    public int use_cycle_count_limit;
    /// <summary>
    /// Fashion lifetime: -1 permanent, 1 cyclic, 2 limited (HKShopBuyItemTips).
    /// </summary>
    public int live_time_type;
    /// <summary>
    /// Base and percent properties of an equipment model, "propertyId|value" joined by '#' (the
    /// format the server uses for equipment properties, HKOtherHeroInfoData.parseEquipBase; the
    /// column names are a guess).
    /// </summary>
    public string base_property;
    public string percent_property;

    /// <summary>
    /// The equipment slot (equipment_position).
    /// </summary>
    public HKItemDefine.装备部位 e_pos
    {
        get { return (HKItemDefine.装备部位)equipment_position; }
    }

    [NonSerialized]
    private List<HKProperty> basePropertyList;
    [NonSerialized]
    private List<HKProperty> percentPropertyList;
    [NonSerialized]
    private List<RewardItem> rewardList;

    public List<HKProperty> baseProperty
    {
        get
        {
            if (basePropertyList == null) basePropertyList = ParseProperty(base_property);
            return basePropertyList;
        }
    }

    public List<HKProperty> percentProperty
    {
        get
        {
            if (percentPropertyList == null) percentPropertyList = ParseProperty(percent_property);
            return percentPropertyList;
        }
    }

    /// <summary>
    /// The rewards to choose one from (universal fragments): kind_param as "itemId|num" joined by
    /// '#' (a guess). hasGetNum holds each reward's index, which the choice request sends.
    /// </summary>
    public List<RewardItem> Rewards
    {
        get
        {
            if (rewardList == null)
            {
                rewardList = new List<RewardItem>();
                if (!string.IsNullOrEmpty(kind_param))
                {
                    string[] parts = kind_param.Split('#');
                    for (int i = 0; i < parts.Length; i++)
                    {
                        string[] pair = parts[i].Split('|');
                        int itemId, count;
                        if (pair.Length != 2 || !int.TryParse(pair[0], out itemId) || !int.TryParse(pair[1], out count))
                        {
                            continue;
                        }
                        RewardItem reward = new RewardItem(itemId, count);
                        reward.hasGetNum = rewardList.Count;
                        rewardList.Add(reward);
                    }
                }
            }
            return rewardList;
        }
    }

    private static List<HKProperty> ParseProperty(string _str)
    {
        List<HKProperty> list = new List<HKProperty>();
        if (string.IsNullOrEmpty(_str))
        {
            return list;
        }
        string[] parts = _str.Split('#');
        for (int i = 0; i < parts.Length; i++)
        {
            string[] pair = parts[i].Split('|');
            int key;
            if (pair.Length != 2 || !int.TryParse(pair[0], out key))
            {
                continue;
            }
            HKProperty pro = new HKProperty(key);
            pro.SetPropertyValueByValueType(pair[1]);
            list.Add(pro);
        }
        return list;
    }

    /// <summary>
    /// Whether the item is made by merging: the kinds the compose button handles (29, and 8 with
    /// child kind 6 or 7; HKUICommonItemFunctionList.EventClick_BtnCombound).
    /// </summary>
    public bool IsCompose()
    {
        return kind == 29 || (kind == 8 && (child_kind == 6 || child_kind == 7));
    }

    /// <summary>
    /// Kind 18 is equipment (HKShopBuyItemTips: "kind == 18，装备").
    /// </summary>
    public bool IsEquip()
    {
        return kind == 18;
    }

    /// <summary>
    /// Kind 19 is an item the player uses (EquipLotteryModel: "kind == 19 //使用物品"); a universal
    /// fragment is used too, through its window (CommonTools.UseItem).
    /// </summary>
    public bool IsUse()
    {
        return kind == 19 || kind == HKItemDefine.kind_universalFragments;
    }

    /// <summary>
    /// An item with a sale price can be sold.
    /// </summary>
    public bool IsSale()
    {
        return sale_price > 0;
    }

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
