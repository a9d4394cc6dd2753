/*
 * Displays one grow-fund welfare reward row with its required buyer count, reward item, progress
 * marker and claim effect. OnClick reads the data stored by SetData, so SetData must have run
 * first.
 */
using CatLib;
using System;
using UnityEngine;

public class HKUIGrowFundWealItem : MonoBehaviour
{
    public UILabel achieveCountTitleLabel;

    public HKUIItem rewardItem;

    public UISprite progressShow;

    public GameCoreLib.HKUINativeComponent canRewardFx;

    private HKGrowFundWealDataItem data;

    public void SetData(HKGrowFundWealDataItem _data)
    {
        // Null input is ignored, leaving the earlier data and display in place.
        if (_data != null)
        {
            this.data = _data;
            this.achieveCountTitleLabel.text = string.Format(HKI18NDefine.growFundWealReachCount, _data.Data.buy_role_count);
            this.rewardItem.SetData(this.data.RewardItem.Id, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.GrowFundWindow).ChangeOnclickEnabled(false);
            this.rewardItem.SetItemCountAlone(this.data.RewardItem.Count, false);
            this.rewardItem.ChangeOnclickEnabled(false);
            if (this.progressShow != null)
            {
                // With threshold 50 and 30 bought, the marker is hidden; with threshold 20 and 30
                // bought, it is shown.
                if (_data.Data.buy_role_count >= HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance().BuyedGrowFundWealNum)
                {
                    this.progressShow.gameObject.SetActive(false);
                }
                else
                {
                    this.progressShow.gameObject.SetActive(true);
                }
            }
            if (this.canRewardFx != null)
            {
                this.canRewardFx.gameObject.SetActive(this.data.ReceiveState == WealReceiveState.CanReceive);
            }
        }
    }

    private void OnClick()
    {
        // A claimable row sends a claim request by its id; any other state only opens the reward
        // item's info window.
        if (this.data.ReceiveState == WealReceiveState.CanReceive)
        {
            HKRequestManager.getInstance().RequestGrowFundWealReward(this.data.Id);
        }
        else
        {
            CommonTools.ShowItemInfoWindow(this.data.RewardItem.Id, false);
        }
    }
}
