/// <summary>
/// 商城里一件商品的公共数据(热卖、倒计时商店等的商品都由它派生)
/// </summary>
public class HKUIMallModelBase
{
    public int id;
    public HKMallDefine.MallType mallType;
    /// <summary>
    /// 商城的子页签(购买请求带上它); the countdown shop's list reply carries none, so it stays 0
    /// </summary>
    public int subType;
    public int itemId;
    public int itemNum;
    public int sellPrice;
    /// <summary>
    /// 售价的货币(属性类型)
    /// </summary>
    public int sellCoinType;

    private table_item_model itemData;

    /// <summary>
    /// 商品的物品数据，按itemId查表并缓存
    /// </summary>
    public table_item_model ItemData
    {
        get
        {
            if (itemData == null || itemData.id != itemId)
            {
                itemData = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(itemId);
            }
            return itemData;
        }
    }
}
