/*
 * Panel for the current festival's firework item. SetData looks up the firework row by
 * HKGrandEventManager.huodongID, shows the item and its price, and fills the grid with up to eight
 * possible rewards filtered by the hero's occupation. The buy button checks diamonds and opens the
 * purchase tip with a mall model. Clicking the item or a reward opens its item info.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class HKGrandEventFireworksUI : MonoBehaviour
{
    public UITexture leftIcon;  //背景图
    public UISprite worldSprite;  //烟花照片
    public HKDarkTowerFloorRewardItem FireWorks;//烟花

    public UIGrid Grid;

    public UnityEngine.GameObject Clone;

    public UILabel price;

    public UIButton buyBtn;

    /// <summary>
    /// Null until SetData finds a row; OnClick reads its id and price.
    /// </summary>
    private table_activity_festival_firewroks data;

    private void Awake()
    {
        EventDelegate.Add(buyBtn.onClick, OnClick);
    }

    /// <summary>
    /// Stops if diamonds are below the price, or if the tip window is already open, so a second
    /// copy is not opened.
    /// </summary>
    void OnClick()
    {
        HKUIMallNornalModel model = new HKUIMallNornalModel();
        model.itemId = data.item_model_id;
        model.sellPrice = data.item_price;

        int stone =  HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.Diamond;
        if (stone < data.item_price)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Insufficient diamond", 0);
            return;
        }

        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.ShengDianBuyFireWorksWindow))
        {
            return;
        }

        var window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIBuyFireWorksTip>
            (HKUIDefine.WindowType.ShengDianBuyFireWorksWindow, false);
        window.SetData(model, null);
    }

    public void SetData()
    {
        // -1 means no event is set; the method returns and the panel keeps what it showed before.
        if(HKSingletonInst<HKGrandEventManager>.GetInstance().huodongID == -1)
        {
            return;
        }

        data = DataBaseManager<ActivityFestivalFirewroksManager, table_activity_festival_firewroks>.GetInstance().
           GetDataById(HKSingletonInst<HKGrandEventManager>.GetInstance().huodongID);

        if (data == null)
        {
            return;
        }

        FireWorks.SetData(new RewardItem(data.item_model_id, 1), 0);

        UIEventListener.Get(this.FireWorks.gameObject).onClick = RewardItemClick;

        List<table_item_weight> list1 = DataBaseManager<ItemWeightManager, table_item_weight>.GetInstance().
              GetDataById(data.item_model_id);
        if (list1.Count > 0)
        {
            // At most eight rewards are shown: 11 weight rows give 8, and 5 give 5.
            int max = list1.Count <= 8 ? list1.Count : 8;

            // Existing grid children are passed to GetNewItemObj, and after the loop the leftovers
            // are handed to UnActiveUnuseItem.
            List<GameObject> usableRewardList = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(Grid.gameObject);

            int occ = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;

            for (int i = 0; i < max; i++)
            {
                GameObject obj = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(usableRewardList, Grid.gameObject, Clone);
                var type = obj.GetComponent<HKDarkTowerFloorRewardItem>();
                for (int a = 0; a < list1[i].Rewards.Count; a++)
                {
                    var reward = list1[i].Rewards[a];
                    // Takes the first reward for the hero's occupation or for -1. If none matches,
                    // the slot keeps whatever data it already had.
                    if (reward.occ == occ || reward.occ == -1)
                    {
                        type.SetData(reward, 0);
                        break;
                    }
                }

                UIEventListener.Get(obj).onClick = RewardItemClick;
            }

            HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(usableRewardList);

            // Re-lays out the grid after its children change.
            Grid.Reposition();
        }

        price.text = data.item_price.ToString();
    }


    /// <summary>
    /// Shared click handler for the main item and every grid slot; it opens the info window for the
    /// slot's item id.
    /// </summary>
    void RewardItemClick(GameObject obj)
    {
        HKDarkTowerFloorRewardItem data = obj.GetComponent<HKDarkTowerFloorRewardItem>();
        if (data != null)
        {
            RewardItem item = data.rewardItem;
            CommonTools.ShowItemInfoWindow(item.itemId);

        }
    }
}
