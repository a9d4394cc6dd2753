/*
 * Modal window that shows two statue entries, two reward avatars and a reward grid, with an enter
 * button that requests entry to the scene. On open it sets the button's tip flag, fills the static
 * parts from the Big-type config and activity text, and then sends the window request. SetData
 * later fills the two statue items with live counts. The reward grid reuses a pool of instantiated
 * items in the same way as the task list.
 */
using GameCoreLib;
using System;
using System.Collections.Generic;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.KuafuzhanShenxiangWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIKuafuzhanShenxiangWindow : HKUIWindowBase
{
    public GameObject contentObj;
    public HKUIShenxiangItem[] items; //0位置放小神像 1位置放大神像
    private List<HKUIItem> itemRewardList = new List<HKUIItem>();
    public HKUIRewardAvatarItem[] rewradAvatarItems;
    public UIGrid gridReward;
    public GameObject itemRewardPrefab;
    public UILabel labelBossRefresh;
    public UIButton btnEnter;

    private void Awake()
    {
        // The click handler is registered once, in Awake, and is not added again each time the
        // window opens.
        EventDelegate.Add(btnEnter.onClick, OnBtnClick);
    }

    private void OnBtnClick()
    {
        // UIButton.current identifies which button fired the shared handler.
        UIButton btn = UIButton.current;
        if (btn == btnEnter)
        {
            HKRequestKuafuzhanManager.RequestEnterScene();
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();
        // Static content is set before the request is sent, so the window shows zeroed labels
        // until SetData runs.
        SetBtnRed();
        SetItems();
        HKRequestKuafuzhanManager.RequestShenxiangWin();
    }

    public override void OnClose()
    {
        base.OnClose();
    }

    private void SetBtnRed()
    {
        btnEnter.GetComponent<HKUIButton>().IsShowTips = HKKuafuzhanRedManager.ShowRedByShenxiang();
    }

    private void SetItems()
    {
        items[0].Init();
        items[1].Init();

        // The avatars and reward table shown here come from the Big-type config row only.
        table_bjzc_shenxiang_config model = DataBaseManager<HKbjzcShenxiangConfigDataManager, table_bjzc_shenxiang_config>.
            GetInstance().GetDataByType(HKKuafuzhanDefine.ShenxiangType.Big);
        rewradAvatarItems[0].SetData(model.avatar1_des_i18n, model.avatar1, model.ui_scale1, model.ui_postion1, model.ui_angle1);
        rewradAvatarItems[1].SetData(model.avatar2_des_i18n, model.avatar2, model.ui_scale2, model.ui_postion2, model.ui_angle2);
        SetRewardTable(model.show_reward);

        // The refresh label shows the time description of the activity with this id.
        labelBossRefresh.text = DataBaseManager<HKTableActivityDataManager, table_activity>.GetInstance().
            GetActivityById(3002).time_des;
    }

    public void SetData(HKUIShenxiangItemModel _bigModel, HKUIShenxiangItemModel _smallModel)
    {
        // The small model goes to slot 0 and the big one to slot 1, matching the slot layout noted
        // on items.
        items[0].SetData(_smallModel);
        items[1].SetData(_bigModel);
    }


    public void SetRewardTable(string _rewardStr)
    {
        List<HKParseItemModel> list = CommonTools.ParseItemConfig(_rewardStr);
        for (int i = 0, count = list.Count; i < count; i++)
        {
            HKUIItem item = null;
            if (itemRewardList.Count > i)
            {
                item = itemRewardList[i];
            }
            else
            {
                GameObject go = GameObject.Instantiate(itemRewardPrefab);
                item = go.GetComponent<HKUIItem>();
                item.transform.parent = gridReward.transform;
                item.transform.localPosition = Vector3.zero;
                item.transform.localScale = Vector3.one;
                itemRewardList.Add(item);
            }

            HKParseItemModel model = list[i];
            item.gameObject.SetActive(true);
            // Each pooled item is renamed to its index on every fill.
            item.name = i.ToString();
            item.SetData(model.itemId, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.KuafuzhanFightWindow).SetItemCountAlone(model.num, true);
        }

        if (itemRewardList.Count > list.Count)
        {
            // Items left over from an earlier, longer reward list are hidden rather than
            // destroyed.
            for (int i = list.Count, count = itemRewardList.Count; i < count; i++)
            {
                itemRewardList[i].gameObject.SetActive(false);
            }
        }

        gridReward.Reposition();
    }
}
