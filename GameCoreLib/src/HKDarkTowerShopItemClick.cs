/*
 * Drives the shop item popup: for a shop entry it decides which of a buy panel, an item tooltip
 * and a comparison tooltip to show. It also wires three back buttons to close them. SetItemData
 * hides all three panels first and then opens them by shop type.
 */
using UnityEngine;

public class HKDarkTowerShopItemClick : MonoBehaviour {

    public HKDarkTowerShopEquipItemTipUI tipUI;
    public HKDarkTowerShopEquipItemTipUI compareTipUI;
    public HKDarkTowerShopBuyUI buyUI;

    public UIButton leftback;
    public UIButton midBack;
    public UIButton rightBack;


    private table_item_model item_model;
    private table_lianyu_shop shopModel;

    private void Awake()
    {
        // All three buttons share OnCloseTip, which tells them apart through UIButton.current.
        EventDelegate.Add(leftback.onClick, OnCloseTip);
        EventDelegate.Add(midBack.onClick, OnCloseTip);
        EventDelegate.Add(rightBack.onClick, OnCloseTip);
    }

    private void OnCloseTip()
    {
        // Left closes the comparison tooltip, middle closes the main tooltip and right closes the
        // whole popup.
        var btn = UIButton.current;
        if (leftback == btn)
        {
            compareTipUI.gameObject.SetActive(false);
        }
        else if (midBack == btn)
        {
            tipUI.gameObject.SetActive(false);
        }
        else if (rightBack == btn)
        { 
            this.gameObject.SetActive(false);
        }
    }

    public void Close()
    {
        this.gameObject.SetActive(false);
    }

    public void SetItemData(table_item_model _itemModel, table_lianyu_shop shopdata)
    {
        if (compareTipUI != null)
        {
            compareTipUI.gameObject.SetActive(false);
        }
        if (tipUI != null)
        {
            tipUI.gameObject.SetActive(false);
        }
        if (buyUI != null)
        {
            buyUI.gameObject.SetActive(false);
        }


        // Null input leaves every panel hidden.
        if (_itemModel == null || shopdata == null)
        {
            return;
        }

        item_model = _itemModel;
        shopModel = shopdata;

        // Type 1 shows only the buy panel. Type 2 also shows the tooltip and, when an item is worn
        // at that position, the worn item beside it.
        if (shopModel.type == 1)
        {
            buyUI.gameObject.SetActive(true);
            buyUI.SetData(shopModel,item_model,this);
        }
        else if (shopModel.type == 2)
        {
            buyUI.gameObject.SetActive(true);
            buyUI.SetData(shopModel, item_model, this);

            tipUI.gameObject.SetActive(true);
            // Arrow mode starts at 1 and stays at 1 when nothing is worn. Otherwise a step
            // comparison redraws it: worn step 5 against shop step 7 gives 1, worn 7 against 5
            // gives 2, and equal steps give 0.
            tipUI.SetData(item_model,1);

            var haveItem =
                HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBodyItemByPosition(item_model.e_pos);
            if (haveItem != null)
            {
                compareTipUI.gameObject.SetActive(true);
                compareTipUI.SetData(haveItem);
                if (haveItem.itemModel.step == item_model.step)
                {
                    tipUI.SetData(item_model,0);
                }
                else if (haveItem.itemModel.step > item_model.step)
                {
                    tipUI.SetData(item_model,2);
                }
                else if (haveItem.itemModel.step < item_model.step)
                {
                    tipUI.SetData(item_model,1);
                }
            }

        }
    }
}
