/// <summary>
/// A good of a shop list (replies 101811/101814): the item, its count and price, and how often it
/// may still be bought. buyLimit is the server's text of a condition the player does not meet
/// yet (empty when none), so a good with one can't be bought.
/// </summary>
public class HKUIMallNornalModel
{
    public HKMallDefine.MallType mallType;
    public int subType;
    public int id;
    public int itemId;
    public int itemNum;
    public int limitNum;
    public bool IsLimit;
    public int alreadyBuyNum;
    public int orderId;
    public string buyLimit;
    public int sellPrice;
    public int sellCoinType;

    public bool IsCanBuy
    {
        get { return string.IsNullOrEmpty(buyLimit); }
    }

    /// <summary>
    /// The unmet condition shown on the good; empty when it can be bought.
    /// </summary>
    public string BuyLimitStr
    {
        get { return IsCanBuy ? string.Empty : buyLimit; }
    }

    public table_item_model ItemData
    {
        get { return DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(itemId); }
    }

    /// <summary>
    /// How many the player may buy: for a limited good what is left of the limit, else the buy
    /// tips' own cap (HKUIMallBuyTipModel.maxBuyNum, 10000). What the currency held pays for is
    /// not counted here: the tips lower the number to it themselves and refuse an unpaid buy with
    /// the currency's own message, while 0 here means "none left".
    /// </summary>
    public int MaxBuyCount
    {
        get
        {
            int count = 10000;
            if (IsLimit)
            {
                count = System.Math.Min(count, limitNum - alreadyBuyNum);
            }
            return System.Math.Max(0, count);
        }
    }

    /// <summary>
    /// Re-reads the limit after the bought count changed: a good is limited while it has a
    /// positive limit, as the replies set it.
    /// </summary>
    public void CheckBuyLimit()
    {
        IsLimit = limitNum > 0;
    }
}
