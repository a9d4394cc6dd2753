/*
 * One gift row, which binds a recharge-shop entry to its name, price, reward icons and buy button.
 * SetData must run first: it stores currData, looks up the gift items for the current round and
 * day, and calls SetBtnState. SetBtnState uses the claim state in HKDailyGiftDataManager to choose
 * between buy button, received marker and glow effect. The buy button passes the entry id to the
 * recharge manager.
 */
using UnityEngine;
using System.Collections.Generic;

public class HKUIEveryDayBigGiftItem : MonoBehaviour
{
    public UILabel labelLevel;
    public HKUIItem[] items;
    public UILabel labelGiveDes;
    public UIButton btnBuy;
    public UILabel labelBtnBuy;
    public HKUIParticleComponent cangetRewardFx;
    public GameObject AlreadyReceivedObj;

    private table_recharge_shop currData;
    void Awake()
    {
        EventDelegate.Add(btnBuy.onClick, OnBtnClick);
    }

    void OnBtnClick()
    {
        // The handler checks UIButton.current so that it acts only for btnBuy.
        var obj = UIButton.current;
        if (obj == btnBuy)
        {
            HKSingletonMonoBehaviour<HKRechargeManager>.GetInstance().OnBuy(currData.id.ToString());
        }
    }

    public void SetData(table_recharge_shop _data)
    {
        currData = _data;

        labelLevel.text = currData.name_i18n;

        var darkTwoerAariType = HKDifferentAreaManager.GetInstance().Area;
        string moneyType = string.Empty;
        // otherArea gets "$" and TaiWan gets no symbol, and any other area also gets none; with
        // "$" and Money 5 the label reads "$5 Sale".
        switch (darkTwoerAariType)
        {
            case HKDarkTowerDefine.DifferentArea.otherArea:
                moneyType = "$";
                break;
            case HKDarkTowerDefine.DifferentArea.TaiWan:
                moneyType = string.Empty;
                break;
        }

        labelBtnBuy.text = string.Format("{0}{1} Sale", moneyType, currData.Money);

        
        var tempData = DataBaseManager<HKRechargeShopGiftItemsManager, table_recharge_shop_gift_items>.GetInstance().GetRechargeDataById(HKDailyGiftDataManager.GetInstance().round, HKDailyGiftDataManager.GetInstance().round_day, currData.id);

        List<HKParseItemModel> parseData = CommonTools.ParseItemConfig(tempData.items);
        SetReward(parseData);
        labelGiveDes.text = currData.des_i18n;
        SetBtnState();
    }

    /// <summary>
    /// 奖品内容
    /// </summary>
    private void SetReward(List<HKParseItemModel> list)
    {
        // Same slot rule as the tab: extra icons are hidden and extra rewards are dropped.
        for (int i = 0; i < items.Length; i++)
        {
            items[i].gameObject.SetActive(i < list.Count);
        }
        for (int i = 0; i < list.Count; i++)
        {
            if (items.Length <= i)
                break;
            HKParseItemModel model = list[i];
            items[i].SetData(model.itemId, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.DailyGiftWindow).SetItemCountAlone(model.num, true);
        }
    }

    /// <summary>
    /// 设置按钮状态
    /// </summary>
    public void SetBtnState()
    {
       
        // Refresh can reach rows that were never given data; those rows keep their current look.
        if (currData == null)
            return;
        // The key packs round, day and id as round*10000 + round_day*100 + id, so round 2, day 3,
        // id 5 gives 20305; the fields stay apart only while round_day and id are below 100.
        int currState = HKDailyGiftDataManager.GetInstance().EveryDayBigGiftTypeById(HKDailyGiftDataManager.GetInstance().round * 10000 + HKDailyGiftDataManager.GetInstance().round_day * 100 + currData.id);

        // A state other than 0 or 1 hides both the button and the marker.
        btnBuy.gameObject.SetActive(currState == (int)HKDailyGiftDefine.ReceiveType.CanReceive);
        AlreadyReceivedObj.gameObject.SetActive(currState == (int)HKDailyGiftDefine.ReceiveType.AlreadyReceived);
        SetCanRewardFxShow(currState == (int)HKDailyGiftDefine.ReceiveType.CanReceive);
    }
    /// <summary>
    /// 可领取特效显示
    /// </summary>
    /// <param name="_showFx"></param>
    private void SetCanRewardFxShow(bool _showFx)
    {
        cangetRewardFx.ShowEffect("FX/UI/FX_UI_ZB_Shaoguang_Chang", _showFx);
    }
}
