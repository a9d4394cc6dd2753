/*
 * One seven-day shop good: round and day_create, item and count, original and discounted price;
 * CompatibleLocalFiled always returns false.
 */
using System;

/// <summary>
/// 七日目标限购商店的一件商品
/// </summary>
[Serializable]
public class table_shop_sevenday : HKDataModelInterface
{
    public int id;
    public int round;
    public int day_create;
    public int item_id;
    public int item_count;
    public int price_original;
    public int price_discount;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
