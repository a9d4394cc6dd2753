/*
 * Renders one rift task row and handles its claim button. OnSetItemData passes the row's
 * HKUIRiftTaskModel to InitWityItem. InitWityItem shows the description, fills the reward slots
 * from the parsed task_rewards pairs, and chooses between the received marker and the claim
 * button. A click sends a claim request for the task id held in currModel, so the row must be
 * filled before the button can be clicked.
 */
using System;
using ElnoDex;
using UnityEngine;

public class HKUIRiftTaskItem : BaseListItem
{
    public UILabel labelTaskDes; // 任务描述
    public HKUIItem[] items; // 物品
    public UIButton btnReceive; // 领取按钮
    public GameObject AlreadyReceiveObj; // 已经领取

    HKUIRiftTaskModel currModel; // 当前数据

    public void Awake()
    {
        UIEventListener.Get(btnReceive.gameObject).onClick += OnReceiveClick;
        
    }

    public override void OnSetItemData(int index, object obj)
    {
        gameObject.SetActive(obj != null);
        
        if (obj == null)
        {
            return;
        }

        InitWityItem(obj as HKUIRiftTaskModel);
        base.OnSetItemData(index, obj);
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="_model"></param>
    public void InitWityItem(HKUIRiftTaskModel _model)
    {
        currModel = _model;
        labelTaskDes.text = currModel.data.task_desc_i18n;
        // SetItems parses each pair's key with int.Parse as an item id, so a non-numeric key
        // throws FormatException; the value is passed on as count text.
        var _tmpList = CommonTools.ParseGoodItem(currModel.data.task_rewards, '|', '#', true);
        int i = 0;
        foreach (var _tmpConfig in _tmpList)
        {
            if (i >= items.Length)
            {
                break;
            }

            SetItems(i, _tmpConfig.Key, _tmpConfig.Value);
            i++;
        }

        //  物品不足时 隐藏多余的物品显示
        if (items.Length > _tmpList.Count)
        {
            for (int j = _tmpList.Count, _max = items.Length; j < _max; j++)
            {
                items[j].gameObject.SetActive(false);
            }
        }
        
        AlreadyReceiveObj.SetActive(currModel.isReceive);
        btnReceive.gameObject.SetActive(!currModel.isReceive);
        // The button is visible only for unclaimed tasks, and its state is set from isCanReceive.
        if (!currModel.isReceive)
        {
            CommonTools.SetBtnState(btnReceive, currModel.isCanReceive);
        }
    }

    private void SetItems(int i, string _key, string _value)
    {
        items[i].SetData(int.Parse(_key), CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.RiftWinTip)
            .SetItemCountAlone(_value);
    }

    private void OnReceiveClick(GameObject go)
    {
        HKRequestRiftManager.RequestReceiveTask(currModel.data.task_id);
    }
}
