/// <summary>
/// A good of a shop (guild shop, arena shop, level packages): the item, the shop type, its
/// prices (normal and for guild members at a guild level), how it is paid, its purchase limit
/// and what is left of it, its sale state and discount (in tenths), and for equipment the rune
/// and magic properties it comes with.
/// </summary>
public partial class ShopItemModel
{
    public int id;
    public int item_id;
    public int type;
    public int price;
    public int guildPrice;
    public int guildLevel;
    public int pay_type;
    public int limit_type;
    public int limit_LastNum;
    public int orderIndex;
    public int sell_status;
    public int discont_percent;
    public int runeId;
    public int runeLevel;
    public int runeOdds;

    /// <summary>
    /// The good's item.
    /// </summary>
    public table_item_model itemDataBase
    {
        get { return DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(item_id); }
    }
}
