/// <summary>
/// Holds an item id, a mercenary id and a count, and looks up the mercenary model and item rows
/// lazily. Each row is cached and fetched again when its id no longer matches the public field, so
/// changing itemId or mercenId takes effect on the next read.
/// </summary>
public class MercenHunItemModel
{
    public int itemId;

    public int mercenId;

    private table_mercen_model mercenModel;

    public int currNum;

    private table_item_model itemData;

    public table_mercen_model MercenModel
    {
        get
        {
            if (mercenModel == null || mercenModel.id != mercenId)
            {
                mercenModel = DataBaseManager<HKMercenModelManager, table_mercen_model>.GetInstance().GetMercenSpellModel(mercenId, 0);
            }
            return mercenModel;
        }
    }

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
