/*
 * Renders one table_recharge_lianxu_hefu row of the LianChong list. It shows a title with the
 * required days and diamond amount, up to items.Length reward icons, and one of four state visuals
 * taken from HKHefuDataManager.GetStateById. SetData must run before any button click, since both
 * click paths read currData.
 */
using System;
using UnityEngine;


public class HKUIHefuLianChongHaoLiItem : MonoBehaviour {
    public UILabel labelTitle;
    public HKUIItem[] items;
    public HKUIParticleComponent cangetRewardFx;
    public UIButton btnReceive;
    public UIButton btnRecharge;
    public GameObject NotReachedObj;
    public GameObject AlreadyReceivedObj;
    private table_recharge_lianxu_hefu currData;

    void Awake() {
        // Both buttons share one handler, which tells them apart through UIButton.current.
        EventDelegate.Add(btnReceive.onClick, OnBtnClick);
        EventDelegate.Add(btnRecharge.onClick, OnBtnClick);
    }

    void OnBtnClick() {
        var btn = UIButton.current;
        if(btn == btnReceive){
            // Sends the claim request for this row's id.
            HKRequestWALianChongHaoLiManager.RequestHefuReceive(currData.id);
        }
        else if(btn == btnRecharge){
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RechargeWindow, false);
        }
    }

    public void SetData(table_recharge_lianxu_hefu _data) {
        currData = _data;
        // {0} is days, {1} is diamond_limit, and {2} and {3} are color codes placed in bracket
        // tags that [-] closes.
        labelTitle.text = string.Format("[{2}]During the event top up [{3}]{1}[-] diamonds for [{3}]{0}[-] days", currData.days, currData.diamond_limit, HKFontColorDefine.H_99ADE5, HKFontColorDefine.H_1ECD9B);
        SetReward(currData.reward_items);
        SetState(HKSingletonMonoBehaviour<HKHefuDataManager>.GetInstance().GetStateById(currData.id));
    }

    public void SetState(HKLianChongHaoLiDefine.LianChongState _state) {
        // Each state turns on exactly one of the receive button, recharge button, not-reached
        // object and already-received object; the glow effect shows only with Receive.
        SetCanRewardFxShow(_state == HKLianChongHaoLiDefine.LianChongState.Receive);
        btnReceive.gameObject.SetActive(_state == HKLianChongHaoLiDefine.LianChongState.Receive);
        btnRecharge.gameObject.SetActive(_state == HKLianChongHaoLiDefine.LianChongState.Recharge);
        NotReachedObj.gameObject.SetActive(_state == HKLianChongHaoLiDefine.LianChongState.NotReached);
        AlreadyReceivedObj.gameObject.SetActive(_state == HKLianChongHaoLiDefine.LianChongState.AlreadyReceived);
    }

    private void SetCanRewardFxShow(bool _showFx) {
        cangetRewardFx.ShowEffect("FX/UI/FX_UI_ZB_Shaoguang_Chang", _showFx);
    }

    void SetReward(string _rewardStr) {
        var allReward = CommonTools.ParseItemConfig(_rewardStr);
        for(int i =0; i<items.Length ;i++){
            // Slots beyond the reward count are hidden, and rewards beyond the slot count are
            // dropped by the break below. Example: 4 slots and 2 rewards show slots 0 and 1.
            items[i].gameObject.SetActive(i<allReward.Count);
        }
        for (int i = 0; i < allReward.Count; i++) {
            var item = allReward[i];
            if (items.Length <= i) {
                break;
            }
            items[i].SetData(item.itemId, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.HeFuHuoDongWindow).SetItemCountAlone(item.num, true);
        }
    }
}
