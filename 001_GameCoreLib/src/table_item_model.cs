using System;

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
    public int grade;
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
    /// Kind 18 is equipment (HKShopBuyItemTips: "kind == 18，装备").
    /// </summary>
    public bool IsEquip()
    {
        return kind == 18;
    }

    /// <summary>
    /// Kind 19 is an item the player uses (EquipLotteryModel: "kind == 19 //使用物品").
    /// </summary>
    public bool IsUse()
    {
        return kind == 19;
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
