/*
 * Shows one first-recharge reward entry. SetData stores the reward, fills the embedded item icon
 * with its id and count, and writes the title and description labels. A click listener added in
 * Start then opens an equipment tips window or a generic item info window for the stored item id.
 */
using UnityEngine;

public class HKUIFirstRechargeRewardItem : MonoBehaviour
{
    public HKUIItem item;
    public UILabel titleLabel;
    public UILabel desLabel;

    private HKRechargeFirstRewardItem Data;

    private void Start()
    {
        // Assigning with = replaces any onClick handler already attached to the item's game object
        // rather than adding to it.
        UIEventListener.Get(item.gameObject).onClick = EventClick_Item;
    }

    public void SetData(HKRechargeFirstRewardItem _data)
    {
        // A null reward returns early, so the previous Data and label texts stay as they were.
        if (_data == null)
        {
            return;
        }

        Data = _data;
        item.SetData(_data.itemId, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.FirstRechargeWindow);
        item.SetItemCountAlone(_data.count, false);
        item.ChangeOnclickEnabled(false);
        titleLabel.text = _data.itemDes.desTitle;
        desLabel.text = _data.itemDes.desContent;
    }

    private void EventClick_Item(GameObject _go)
    {
        int itemId = Data.itemId;
        table_item_model item = DataBaseManager<HKItemDataManager,table_item_model>.GetInstance().GetItemDataById(itemId);
        if (item != null)
        {
            // Equipment goes to the equip tips window with a fresh HKItemDataL carrying only the
            // model id. Other items use the common info window.
            if (HKItemDefine.IsEquip(item))
            {
                HKEquipItemTipsWindow itemTipWindowInstance =
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKEquipItemTipsWindow>(
                        HKUIDefine.WindowType.EquipItemTipsWindow, false);
                HKItemDataL tempData = new HKItemDataL();
                tempData.itemModelId = itemId;
                itemTipWindowInstance.setItemData(tempData, false);
            }
            else
            {
                CommonTools.ShowItemInfoWindow(itemId);
            }
        }
    }
}
