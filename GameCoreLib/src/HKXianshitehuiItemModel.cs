/// <summary>
/// One entry of the discount shop: its row, whether the hero has bought it, and the item it sells.
/// </summary>
public class HKXianshitehuiItemModel
{
    public int id;
    public table_xianshitehui_item Model;
    public bool buyOver;

    /// <summary>
    /// The sold item's row (name, grade, icon), looked up by the entry's item_id.
    /// </summary>
    public table_item_model ItemDataBase
    {
        get { return DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(Model.item_id); }
    }
}
