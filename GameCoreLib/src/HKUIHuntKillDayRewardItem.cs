/*
 * Shows one daily reward goal as a row in a recycled list. OnSetItemData hides the row when its
 * data is null; otherwise InitWityItem stores the model and draws the progress label, the claimed
 * marker and the claim button state. The stored model is what GetCurrData returns and what the
 * click handler reads, so it has to be set before any click. The button handler is wired once, in
 * Awake.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using XLua;
using CatLib;

/*** 开拓者活动-奖励条目ui
*/
[Hotfix]
public class HKUIHuntKillDayRewardItem : BaseListItem
{
    public List<HKUIItem> itemRewardList = new List<HKUIItem>();
    /// <summary>
    /// 目标描述文本
    /// </summary>
    public UILabel labelDes;

    /// <summary>
    /// 领取按钮
    /// </summary>
    public UIButton btnReceive;

    /// <summary>
    /// 已领取模组
    /// </summary>
    public GameObject received;

    /// <summary>
    /// 保存当前数据
    /// </summary>
    private HKUIHuntKillDayRewardModel currModel;

    public void Awake()

    {

        // Registered in Awake, so the handler is added once per instance and not again on each
        // rebind.
        EventDelegate.Add(btnReceive.onClick, OnBtnClick);

    }

    public override void OnSetItemData(int index, object obj)
    {
        gameObject.SetActive(!(obj == null));

        if (obj == null)
            return;

        InitWityItem(obj as HKUIHuntKillDayRewardModel);

        base.OnSetItemData(index, obj);
    }
    /// <summary>
    /// 初始化item
    /// </summary>
    /// <param name="_model"></param>
    public void InitWityItem(HKUIHuntKillDayRewardModel _model)
    {
        currModel = _model;

        var currNum = _model.currNum;
        // Progress is clamped for display: with currNum 7 and maxNum 5 the label reads 5/5, and a
        // claimed goal at 3/5 also reads 5/5.
        if (_model.received || currNum > _model.maxNum)//已领取的就显示最大值
        {
            currNum = _model.maxNum;
        }
        // The first argument is an NGUI color tag: one color when the reward can be claimed and
        // another otherwise. The progress follows as current/max.
        labelDes.text = string.Format("[{0}]{1}({2}/{3})",
            _model.iscanReceive ? "28E299" : "b5c9e5", string.Empty, currNum, _model.maxNum);
               
        // A claimed row shows the claimed marker in place of the button. The button state is only
        // updated while the button is visible.
        received.gameObject.SetActive(_model.received);
        btnReceive.gameObject.SetActive(!_model.received);
        if (!_model.received)
        {
            CommonTools.SetBtnState(btnReceive,_model.iscanReceive);
        }


    }
    private void OnBtnClick()
    {
        UIButton srcBtn = UIButton.current;

        if (srcBtn == btnReceive) //领取奖励
        {
            Debug.LogErrorFormat("领取日常奖励：{0}",currModel.id);
        }
    }

    /// <summary>
    /// 获取当前的数据
    /// </summary>
    public HKUIHuntKillDayRewardModel GetCurrData()
    {
        return currModel;
    }


    /// <summary>
    /// 设置奖励的items数据，int 是物品的编号，string是物品的数量
    /// </summary>
    private void SetRewardItems(string _rewardItems)
    {
        var _items = CommonTools.ParseGoodItem(_rewardItems);
        HKUIItem getItem;
        int itemCount = 0;//数量的计数
        foreach (var item in _items)
        {
            if (itemRewardList.Count <= itemCount)
            {
                break;
            }
            getItem = itemRewardList[itemCount];
            getItem.SetData(int.Parse(item.Key), CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.GuildBossWindow)
                .SetItemCountAlone(int.Parse(item.Value),false);
            itemCount++;
        }

        //多余的道具隐藏
        if (itemRewardList.Count > _items.Count)
        {
            for (int itemIndex = _items.Count,max = itemRewardList.Count; itemIndex < max; itemIndex++)
            {
                itemRewardList[itemIndex].gameObject.SetActive(false);
            }
        }
        
    }
}
