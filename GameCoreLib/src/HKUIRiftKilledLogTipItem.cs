/*
 * Renders one kill-log row: a time label, the player name and up to items.Length reward icons. The
 * list calls OnSetItemData for each row. A null entry hides the row and clears its model.
 * Otherwise InitWityItem fills the labels, and SetRewards puts reward ids into the icon slots in
 * order and hides the slots that have no reward.
 */
using System;
using System.Collections.Generic;
using ElnoDex;
using UnityEngine;

public class HKUIRiftKilledLogTipItem : BaseListItem
{
    public UILabel labelTime; // 时间
    public UILabel labelName; // 玩家名字
    public HKUIItem[] items; // 物品
    HKUIRiftKilledLogTipItemModel currModel; // 当前数据

    public override void OnSetItemData(int index, object obj)
    {
        gameObject.SetActive(obj != null);

        if (obj == null)
        {
            currModel = null;
            return;
        }

        InitWityItem(obj as HKUIRiftKilledLogTipItemModel);
        base.OnSetItemData(index, obj);
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="_model"></param>
    public void InitWityItem(HKUIRiftKilledLogTipItemModel _model)
    {
        currModel = _model;
        labelTime.text = CommonTools.GetDateTimeByJavaTime(_model.time)
            .ToString(string.Format("HH'{0}'mm'{1}'", "hr", "min"));
        labelName.text = _model.name;
        SetRewards();
    }

    /// <summary>
    /// 设置物品
    /// </summary>
    private void SetRewards()
    {
        List<int> _tmpList = currModel.rewardItems;
        // Rewards beyond the number of icon slots are dropped: five ids with three slots show only
        // the first three.
        for (int i = 0; i < _tmpList.Count; i++)
        {
            if (i >= items.Length)
            {
                break;
            }

            items[i].SetData(_tmpList[i], CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.RiftWinTip);
        }

        //  物品不足时 隐藏多余的物品显示
        if (items.Length > _tmpList.Count)
        {
            for (int i = _tmpList.Count, _max = items.Length; i < _max; i++)
            {
                items[i].gameObject.SetActive(false);
            }
        }
    }
}
