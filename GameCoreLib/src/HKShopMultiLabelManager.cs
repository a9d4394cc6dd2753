/*
 * Filters the shop label table by shop type; FindAll gives a new list, empty when nothing matches.
 */
using System.Collections.Generic;

/// <summary>
/// 商店分栏表
/// </summary>
[DataManager("shop_multi_lable")]
public class HKShopMultiLabelManager : DataBaseManager<HKShopMultiLabelManager, table_shop_multi_lable>
{
    /// <summary>
    /// 某商店的分栏，按表中顺序
    /// </summary>
    public List<table_shop_multi_lable> GetList(int _shopType)
    {
        return rawDatas.FindAll(l => l.shop_type == _shopType);
    }
}
