/*
 * Lets the player pick one reward from a selectable item. SetData shows the item's name with fixed
 * English prompts. It then fills the grid with one reward cell per entry in the model's Rewards,
 * and marks with a red dot the rewards whose element matches the land-of-god manager's value while
 * the world boss module is open. Clicking a cell moves the selection frame onto it. The select
 * button sends a use-item request for that reward and closes the window.
 */
using GameCoreLib;
using System.Collections.Generic;
using UnityEngine;

[HKUITypeDefine(
    WindowType = HKUIDefine.WindowType.ItemUniversalFragmentsWindow,
    LayerType = WindowLayerType.ModalWindow
    )]
public class HKUIItemUniversalFragmentsWindow : HKUIWindowBase
{

    public UISlider myslider;
    //关闭界面按钮
    public UIButton CloseBtn;

    //全屏按钮
    public UIButton FullScreenBtn;

    public UILabel l_itemTitle;
    public UILabel l_tips;
    public UILabel l_closeTips;
    public UIButton b_select;

    public UILabel l_select;

    public UIGrid item_grid;
    public GameObject itemClone;

    public GameObject selectedKuang;
    /// <summary>
    /// Cells filled by the latest SetGridData; cleared on close and before each non-empty refill.
    /// </summary>
    List<HKDarkTowerFloorRewardItem> allReward = new List<HKDarkTowerFloorRewardItem>();

    private HKItemDataL useItemDataL;

    /// <summary>
    /// Cell holding the selection frame; while null the select button does nothing.
    /// </summary>
    private GameObject selectedGo;

    void Start()
    {
        myslider.value = 0;
        EventDelegate.Add(CloseBtn.onClick, EventClick_CloseWindow);
        EventDelegate.Add(FullScreenBtn.onClick, EventClick_CloseWindow);
        EventDelegate.Add(b_select.onClick, EventClick_SelectBtn);
    }

    public void SetData(HKItemDataL _itemDataL)
    {
        if (_itemDataL == null)
        {
            return;
        }
        useItemDataL = _itemDataL;
        SetNormalData(useItemDataL.itemModel);

        SetGridData(useItemDataL.itemModel);
    }

    public void SetNormalData(table_item_model _item)
    {

        l_itemTitle.text = _item.name_i18n;
        string colorOne = string.Format("[28e299]{0}[-]", "one of the rewards");

        l_tips.text = string.Format("[ffffff]{0}[-]", "Choose " + colorOne + " to receive");

        l_select.text = "Choose";
        l_closeTips.text = "Click the blank area to close";
    }

    public void SetGridData(table_item_model _item)
    {
        // Reset on every refill so a selection from the previous item cannot be confirmed.
        selectedKuang.SetActive(false);
        selectedGo = null;

        // allReward is cleared only inside this branch, so an empty Rewards list leaves the
        // earlier cells in it.
        if (_item.Rewards.Count > 0)
        {
            allReward.Clear();

            List<GameObject> _all = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(item_grid.gameObject);

            int itemCount = _item.Rewards.Count;
            for (int i = 0; i < itemCount; i++)
            {
                // Cells are taken from the grid's reusable list _all; the ones this loop leaves
                // are passed to UnActiveUnuseItem afterwards.
                GameObject itemObject = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(_all, item_grid.gameObject, itemClone);
                HKDarkTowerFloorRewardItem item = itemObject.GetComponent<HKDarkTowerFloorRewardItem>();
                item.SetData(_item.Rewards[i], 0);
                UIEventListener.Get(itemObject).onClick = RewardItemClick;
                allReward.Add(item);
            }
            //重设道具数量
            HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(_all);
            item_grid.Reposition();
        }

        if (allReward.Count > 0)
        {
            for (int i = 0; i < allReward.Count; i++)
            {
                HKDarkTowerFloorRewardItem temp = allReward[i];
                table_item_model itemData = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(temp.rewardItem.itemId);
                bool Flag = false;
                // A dot shows only when the module is open and the reward's element_type equals
                // GetKeZhiShuxing(). A matching reward with a null RedGo is skipped, and in the
                // closed-module branch the dot is set hidden.
                if(HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.WorldBoss))
                {
                    int elementType = HKLandOfGodManager.GetInstance().GetKeZhiShuxing(); 
                    if (itemData.element_type == elementType)
                    {
                         Flag = true;
                         if(temp.RedGo != null)
                         {
                             temp.RedGo.SetActive(Flag);//小红点
                         }
                    }
                }
                else
                {
                    temp.RedGo.SetActive(Flag);//小红点
                }
              
            }
        }
    }

    void RewardItemClick(GameObject obj)
    {
        // Reparenting the frame to the clicked cell and zeroing its local position puts it on that
        // cell; a later click moves it again.
        selectedKuang.gameObject.transform.parent = obj.transform;
        selectedKuang.gameObject.transform.localPosition = Vector3.zero;
        selectedKuang.SetActive(true);
        selectedGo = obj;
    }

    void EventClick_CloseWindow()
    {

        // Cleared on every call of this handler, before the sender is checked.
        allReward.Clear();
        //事件触发者
        UIButton currItemGo = UIButton.current;
        //是否是关闭按钮，或者全屏按钮
        if (currItemGo == CloseBtn || currItemGo == FullScreenBtn)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ItemUniversalFragmentsWindow);
        }
    }

    void EventClick_SelectBtn()
    {
        if (selectedGo == null)
        {
            return;
        }

        HKDarkTowerFloorRewardItem darkTowerFloorReward = selectedGo.GetComponent<HKDarkTowerFloorRewardItem>();

        // The request carries the source item's model id and the chosen cell's
        // rewardItem.hasGetNum, cast to byte.
        HKRequestManager.getInstance().UseItemsRequest(useItemDataL.itemModel.id, (byte)darkTowerFloorReward.rewardItem.hasGetNum);

        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ItemUniversalFragmentsWindow);
    }
}
