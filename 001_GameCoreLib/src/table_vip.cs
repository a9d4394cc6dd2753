using System;

/// <summary>
/// One VIP level: its threshold, gifts and discounts.
/// </summary>
[Serializable]
public class table_vip : HKDataModelInterface
{
    public int id;
    public int vip_level;
    public int recharge_value_min;
    public int avatar_type;
    public string gift_items_avater;
    public int gift_original_diamond;
    public int gift_price_diamond;
    public float lottery_gold_reduce_percent_equip;
    public float lottery_gold_reduce_percent_mercen;
    public float lottery_gold_reduce_percent_wing;
    public float lottery_v8_discount;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
