/*
 * Displays one seven-day target: its description with progress, up to two reward items, and a
 * claim button whose look follows the target state. SetData stores the entry and then draws, in
 * this order, the label, the rewards and the claim state. The click handler sends a claim request
 * with the stored entry's Id.
 */
using UnityEngine;

public class HKUISevenDayTargetRewardItem : MonoBehaviour 
{
    public UILabel targetDesLabel;
    public HKUIItem firstItem;
    public HKUIItem secondItem;
    public UIButton getRewardBtn;
    public UISprite gotFlagSprite;
    public HKUIParticleComponent cangetRewardFx;

    private HKSevenDayTargetRewardDataItem data;

    public void Start()
    {
        // The handler reads the stored entry, so a click before SetData has received a non-null
        // entry has no data to send.
        EventDelegate.Add(getRewardBtn.onClick, EventClick_GetReward);
    }

    public void SetData(HKSevenDayTargetRewardDataItem _data)
    {
        if (_data == null)
        {
            // A null entry is ignored, and the row keeps showing its previous target.
            return;
        }
        this.data = _data;
        SetTargetDesLabel();
        SetRewardData();
        SetGetRewardStateShow();
    }

    //设置目标描述的名字
    private void SetTargetDesLabel()
    {
        var color = "28e299";
        var progressValue = data.Progress;
        // Once the target is no longer NoComplete, the shown progress is set to MaxValue, so the
        // label reads full and keeps the default color. For example, Progress 3 of MaxValue 5
        // while NoComplete shows (3/5) in the ff5656 color. A completed entry with Progress 7
        // shows (5/5).
        if (data.State != SevenDayTargetRewardState.NoComplete)
        {
            progressValue = data.MaxValue;
        }
        if (progressValue < data.MaxValue)
        {
            color = "ff5656";
        }
        targetDesLabel.text = string.Format("[{0}]{1}({2}/{3})[-]", color, data.Data.aim_desc_i18n, progressValue, data.MaxValue);
    }

    //设置奖励的物品数据
    private void SetRewardData()
    {
        // Only the first two entries of RewardList are shown, because a third or later entry has
        // no slot. Any unused slot is hidden so the row shows no reward left over from earlier
        // data.
        if (data.RewardList.Count == 0)
        {
            firstItem.gameObject.SetActive(false);
            secondItem.gameObject.SetActive(false);
        }
        else if (data.RewardList.Count == 1)
        {
            firstItem.gameObject.SetActive(true);
            firstItem.SetData(data.RewardList[0].Id, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.SevenDayTargetWindow);
            firstItem.SetItemCountAlone(data.RewardList[0].Count, false);
            secondItem.gameObject.SetActive(false);
        }
        else if (data.RewardList.Count >= 2)
        {
            firstItem.gameObject.SetActive(true);
            firstItem.SetData(data.RewardList[0].Id, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.SevenDayTargetWindow);
            firstItem.SetItemCountAlone(data.RewardList[0].Count, false);
            secondItem.gameObject.SetActive(true);
            secondItem.SetData(data.RewardList[1].Id, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.SevenDayTargetWindow);
            secondItem.SetItemCountAlone(data.RewardList[1].Count, false);
        }
    }

    //设置领取的状态显示
    private void SetGetRewardStateShow()
    {
        //未达成，显示领取按钮并置为灰色按钮，不发光动效
        if (data.State == SevenDayTargetRewardState.NoComplete)
        {
            getRewardBtn.gameObject.SetActive(true);
            CommonTools.SetBtnState(getRewardBtn, false);
            // An empty effect path together with false turns the glow off.
            cangetRewardFx.ShowEffect(string.Empty, false);
            gotFlagSprite.gameObject.SetActive(false);
        }
        //已达成，显示领取按钮并置为可用按钮(同时有发光动效)，不显示已领取图标   
        else if (data.State == SevenDayTargetRewardState.Complete)
        {
            getRewardBtn.gameObject.SetActive(true);
            CommonTools.SetBtnState(getRewardBtn, true);
            cangetRewardFx.ShowEffect("FX/UI/FX_UI_ZB_Shaoguang_Chang", true);
            gotFlagSprite.gameObject.SetActive(false);
        }
        //已领取，隐藏领取按钮和发光动画，显示已领取图标
        else if (data.State == SevenDayTargetRewardState.GotReward)
        {
            // The button's enabled state is not changed here because the button is hidden.
            getRewardBtn.gameObject.SetActive(false);
            cangetRewardFx.ShowEffect(string.Empty, false);
            gotFlagSprite.gameObject.SetActive(true);
        }
    }

    //领取
    private void EventClick_GetReward()
    {
        var button = UIButton.current;
        if (button == getRewardBtn)
        {
            HKRequestManager.getInstance().RequestSevenDayTargetReceiveReward(data.Id);
        }
    }
}
