using System;

#region Model

/// <summary>
/// One shop offer, keyed by id in HKtable_shopManager. The lookups there filter on type, which
/// defaults to 1.
/// </summary>
[System.Serializable]
public class table_shop : HKDataModelInterface
{
    public table_shop()
    { }
    #region 属性
    /// <summary>
    /// 这个字段是不出现在表格中的
    /// </summary> 		
    public int id;

    /// <summary>
    /// 对应item表中的ID
    /// </summary>
    public int item_id;

    /// <summary>
    /// 商品类型，1：两河武器；2：三国武将
    /// </summary> 		
    public int type;

    /// <summary>
    /// 同组的物品互斥，只能购买一件
    /// </summary>
    public int item_group;

    /// <summary>
    /// 商品价格购买货币：1绑钻，2钻石
    /// </summary> 		
    public int pay_type;

    /// <summary>
    /// 购买消耗（消耗类型为绑钻的时候，消耗您的绑钻为该值的1/10，取整）
    /// </summary> 		
    public int price;

    /// <summary>
    /// 限购类型：1世界限购，2个人限购 ,0无限制
    /// </summary> 		
    public int limit_type;

    /// <summary>
    /// 限购刷新：1每日，2周，3月，4永久刷新
    /// </summary> 		
    public int limit_refresh_type;

    /// <summary>
    /// 限购次数
    /// </summary> 		
    public int limit_num;

    /// <summary>
    /// 贩售状态：1在售，2下架
    /// </summary> 		
    public int sell_status;

    /// <summary>
    /// 折扣率：90%，80%，50%等（原价*70%/100=90%价格）
    /// </summary> 		
    public int discont_percent;

    /// <summary>
    /// 皮肤类型：1.战神皮肤 2.神兵皮肤(0是默认值)
    /// </summary> 		
    public byte fashion_type;
    #endregion 属性
    /// <summary>
    /// Always returns false, whatever field name or value is passed.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
#endregion
