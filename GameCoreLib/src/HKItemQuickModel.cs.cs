/*
 * Holds an item's id and table row, and takes its quick type from the row's is_tanchuang value;
 * the bag entry is looked up on demand.
 */
using UnityEngine;
using XLua;

public class HKItemQuickModel {
    public int itemId;
    public table_item_model itemData;
    public HKItemQuickDefine.ItemQuickType type;

    public HKItemQuickModel(int _itemId) {
        itemId = _itemId;
        itemData = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(itemId);
        SetData();
    }

    public HKItemQuickModel(table_item_model _itemData) {
        itemId = _itemData.id;
        itemData = _itemData;
        SetData();
    }

    public HKItemDataL itemDataL {
        // Looked up on every read, so it follows the current bag contents.
        get { return HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBagItemByModelId(itemId); }
    }

    private void SetData() {
        type = (HKItemQuickDefine.ItemQuickType)itemData.is_tanchuang;
    }
}
