/*
 * Drives one row of the recovery list: SetData fills its labels from a data item, and the two
 * buttons wired in Start send a gold (type 1) or diamond (type 2) find request for that item. Both
 * handlers read the stored item, so SetData must run before a click. An item whose id equals the
 * manager's liveness id goes through the liveness request, which takes no id; every other item
 * sends its own id.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using ElnoDex;

public class HKUIResourceRecoverItem : MonoBehaviour {
    //活动名称
    public UILabel activityName;
    //剩余次数
    public UILabel lastTimes;
    //黄金寻回按钮
    public UIButton btnGoldFind;
    //黄金消耗label
    public UILabel goldCostLabel;
    //钻石寻回
    public UIButton btnDiamondFind;
    //钻石花费label
    public UILabel diamondCostLabel;

    //资源奖励列表
    public List<UILabel> rewardLabelList=new List<UILabel>();

    private HKResourceRecoverDataItem data;

    // Use this for initialization
    public void Start() {
        EventDelegate.Add(btnGoldFind.onClick, EventClick_GoldFindBtn);
        EventDelegate.Add(btnDiamondFind.onClick, EventClick_DiamondFindBtn);
    }

    //设置数据
    public void SetData(HKResourceRecoverDataItem _data) {
        if(null == _data) {
            return;
        }

        this.data = _data;
        
        // The item is stored before this check, so a row with no table data keeps the new item
        // while its labels still show earlier values.
        if(null == data.Data) {
            return;
        }

        activityName.text = data.Data.model_name_i18n;

        lastTimes.text = System.String.Format(HKI18NDefine.LastFindResourceTimes, data.LastFindCount);

        //设置奖励label
        for (System.Int32 i = 0; i < _data.RewardsStrList.Count; i++) {
            // Only four reward labels are used; further reward strings are not shown.
            if(i < 4) {
                rewardLabelList[i].gameObject.SetActive(true);
                rewardLabelList[i].text = data.RewardsStrList[i];
            }
        }

        //隐藏不需要的奖励label
        for (int i = _data.RewardsStrList.Count; i < 4; i++) {
            rewardLabelList[i].gameObject.SetActive(false);
        }

        //钻石寻回花费
        diamondCostLabel.text = CommonTools.ItemValueFormat(data.Data.consume_diamond*data.LastFindCount);
        //黄金寻回花费
        goldCostLabel.text = CommonTools.ItemValueFormat(data.LastFindCount*data.Data.consume_gold);
    }

    //黄金查找
    void EventClick_GoldFindBtn() {
        // Cost is LastFindCount times consume_gold, the same product shown in goldCostLabel.
        if(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.gold >= (data.LastFindCount*data.Data.consume_gold)) {
            if (data.id == HKSingletonMonoBehaviour<HKResourceRecoverDataManager>.GetInstance().ResourceRecoverLivenessFindId) {
                HKRequestManager.getInstance().RequestLivenessRecoverFind(1);
            }
            else {
                HKRequestManager.getInstance().RequestResourceRecoverFind(1, data.id);
            }
        }
        else {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.NoEnoughGoldResource, 0);
        }
    }
    //钻石寻回
    void EventClick_DiamondFindBtn() {
        if(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.BindDiamond >= (data.LastFindCount*data.Data.consume_diamond)) {
            if (data.id == HKSingletonMonoBehaviour<HKResourceRecoverDataManager>.GetInstance().ResourceRecoverLivenessFindId) {
                HKRequestManager.getInstance().RequestLivenessRecoverFind(2);
            }
            else {
                HKRequestManager.getInstance().RequestResourceRecoverFind(2, data.id);
            }
        }
        else {
            // Bound diamonds are tried first; the shortfall is the cost minus them, e.g. cost 50
            // with 20 bound gives 30, which is then compared with ordinary diamonds.
            System.Int32 buzuCost = (data.LastFindCount*data.Data.consume_diamond) - HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.BindDiamond;

            System.Boolean isDiamondGou = false;

            System.String tipsStr = System.String.Empty;
            System.String confirmStr = System.String.Empty;

            if(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.Diamond >= buzuCost) {
                isDiamondGou = true;
                tipsStr = System.String.Format(HKI18NDefine.FenzuanBuzuCostZuanshi, buzuCost);
                confirmStr = "Confirm";
            }
            else {
                tipsStr = HKI18NDefine.FenzuanZuanshiDoubugou;
                confirmStr = HKI18NDefine.FirstRechargeBtn01;
            }

            // isDiamondGou is captured by the callback: when the flag passed to it is true, an
            // affordable shortfall sends the type 2 request and otherwise the recharge window
            // opens.
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(delegate (System.Boolean i, System.Object j) {
                if (i) {
                    if (isDiamondGou) {
                        if (data.id == HKSingletonMonoBehaviour<HKResourceRecoverDataManager>.GetInstance().ResourceRecoverLivenessFindId) {
                            HKRequestManager.getInstance().RequestLivenessRecoverFind(2);
                        }
                        else {
                            HKRequestManager.getInstance().RequestResourceRecoverFind(2, data.id);
                        }
                    }
                    else {
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RechargeWindow);
                    }
                }
            }, tipsStr, null, "Consider", confirmStr, NGUIText.Alignment.Center);
        }
    }

}
