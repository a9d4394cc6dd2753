/*
 * Treasure panel: opening it sends a request for treasure data, and OnRefresh then fills the view
 * from HKDailyRechargeDataManager and the recharge_duobao rows for the current day and round. It
 * runs a once-a-second countdown through InvokeRepeating and shows the participant total. It shows
 * the join reward and cost item taken from the first row, plus a grid of reward tiers whose items
 * are reused across refreshes. The join button sends a request when enough cost items are held,
 * and otherwise shows where to get them.
 */
using System.Collections.Generic;
using CatLib;
using UnityEngine;
using XLua;

/// <summary>
/// 幸运夺宝
/// </summary>
public class HKUIRechargeTreasure : HKUIDailyRechargeBase
{
    public UILabel labelCountDown;
    public UILabel labelNum;
    public UIGrid grid;
    public GameObject itemPre;

    public GameObject itemDuoBaoObj;
    public HKUIItem itemDuoBao;
    public HKUIItem itemUse;

    public UILabel labelDes;

    public HKUIParticleComponent cangetDuoBaoFx;
    public UIButton btnDuoBao;
    public GameObject NotDuoBaoObj;

    /// <summary>
    /// Pooled tier items: the list grows when needed and is never shrunk, and extra items are only
    /// hidden.
    /// </summary>
    List<HKUIRechargeTreasureItem> itemList = new List<HKUIRechargeTreasureItem>();

    void Awake()
    {
        EventDelegate.Add(btnDuoBao.onClick, OnBtnClick);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        HKRequestDailyRechargeManager.RequestRechargeTreasureUI();
    }

    public override void OnClose()
    {
        base.OnClose();
        ClosePassTime();
    }

    public override void OnRefresh()
    {
        base.OnRefresh();
        SetData();
    }

    public override void SetData()
    {
        var startTimeDay = HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().RechargeTreasureDay;
        var startTimeRound = HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().RechargeTreasureRound;
        var list = DataBaseManager<HKRechargeDuobaoManager, table_recharge_duobao>.GetInstance().GetDataByDay(startTimeDay, startTimeRound);
        // The countdown restarts on every refresh, even when no rows are found.
        SetLabelCountDown();
        var allNum = HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().RechargeTreasuerAllNum;
        labelNum.text = string.Format("[{1}] currently has participated [{2}]{0}[-] ppl", allNum,
            HKFontColorDefine.H_99ADE5, HKFontColorDefine.H_C7E9EF);

        // With no rows, SetGrid hides every pooled item, while the join reward, cost item and
        // button state keep their previous content.
        if (list == null || list.Count == 0)
        {
            SetGrid(new List<table_recharge_duobao>());
            return;
        }
        SetItemDuoBao(list[0]);
        SetItemUse(list[0]);
        SetGrid(list);
        SetButtonState();
    }

    int countDown;

    void SetLabelCountDown()
    {
        // Cancels any running timer first so repeated refreshes do not stack several ticks per
        // second.
        ClosePassTime();
        countDown = HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().GetNowCountDown();
        // The first tick runs at once and then repeats every second, counting down a local copy
        // rather than rereading the manager.
        InvokeRepeating("UpdatePassTime", 0, 1);
    }

    void ClosePassTime()
    {
        CancelInvoke("UpdatePassTime");
    }

    void UpdatePassTime()
    {
        // At zero it shows a zero time and stops the repeating call.
        if (countDown <= 0)
        {
            labelCountDown.text = string.Format("[{1}]Countdown:   [-][{2}]{0}", CommonTools.GetHourMaxTypeBySecond(0), HKFontColorDefine.H_C7E9EF, HKFontColorDefine.H_D53448);
            ClosePassTime();
            return;
        }
        labelCountDown.text = string.Format("[{1}]Countdown:   [-][{2}]{0}", CommonTools.GetHourMaxTypeBySecond(countDown), HKFontColorDefine.H_C7E9EF, HKFontColorDefine.H_D53448);
        // Example: starting at 3 the label shows 3, 2 and 1, and the fourth tick shows zero and
        // cancels.
        countDown--;
    }

    void SetItemDuoBao(table_recharge_duobao _data)
    {
        // A null or empty join_reward_items hides the join reward object and uses the shorter
        // description.
        var isHave = !string.IsNullOrEmpty(_data.join_reward_items);
        itemDuoBaoObj.gameObject.SetActive(isHave);
        if (isHave)
        {
            var list = CommonTools.ParseItemConfig(_data.join_reward_items);
            // Only the first parsed reward entry is shown.
            var duobao = list[0];
            itemDuoBao.SetData(duobao.itemId, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.DailyRechargeWindow)
                .SetItemCountAlone(duobao.num, false);
            var name = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(duobao.itemId).name_i18n;
            labelDes.text = string.Format("[{1}]Join Treasure Party and get [{2}]{0}[-], when max number of participants reached, the biggest winner will be announced", name, HKFontColorDefine.H_4A5C87,
            HKFontColorDefine.H_1ECD9B);
        }
        else
        {
            labelDes.text = string.Format("[{0}]When max number of participants reached, the biggest winner will be announced",
             HKFontColorDefine.H_4A5C87);
        }
    }

    void SetItemUse(table_recharge_duobao _data)
    {
        itemUse.SetData(_data.use_item_id, CommonTools.HKUIItemType.ShowAutoTip, HKUIDefine.WindowType.DailyRechargeWindow)
            .SetLabelContrastNeedNum(HKDailyRechargeDefine.RechargeTreasureUseItemNum);
    }

    void SetGrid(List<table_recharge_duobao> list)
    {
        HKUIRechargeTreasureItem item;
        GameObject itemObj;
        table_recharge_duobao data;
        for (int i = 0; i < list.Count; i++)
        {
            data = list[i];
            // Reuses the pooled item at index i if one exists, otherwise instantiates a new one
            // from itemPre and adds it to the pool.
            if (itemList.Count > i)
            {
                item = itemList[i];
            }
            else
            {
                itemObj = GameObject.Instantiate(itemPre);
                item = itemObj.GetComponent<HKUIRechargeTreasureItem>();
                itemList.Add(item);
            }
            // Reparents the item and resets its local transform so the grid lays it out from a
            // clean origin.
            item.transform.parent = grid.transform;
            item.transform.localPosition = Vector3.zero;
            item.transform.localScale = Vector3.one;
            item.gameObject.SetActive(true);
            item.SetData(data);

            // The item's SetData turns its arrow on, and the last row then turns it off, so arrows
            // appear only between tiers.
            if (i == list.Count - 1)
            {
                item.ShowSpriteJiantou(false);
            }
        }
        if (itemList.Count > list.Count)
        {
            for (int i = list.Count, imax = itemList.Count; i < imax; i++)
            {
                itemList[i].gameObject.SetActive(false);
            }
        }
        // Repositions only after all active states are final.
        grid.Reposition();
    }

    public void SetButtonState()
    {
        // Uses the same threshold as ShowRedByRechargeTreasure: fewer than
        // RechargeTreasureUseItemNum held gives UnSatisfy.
        var buttonState = CommonTools.GetHaveNum(itemUse.GetData().id) < HKDailyRechargeDefine.RechargeTreasureUseItemNum
            ? (int)HKDailyRechargeDefine.RechargeGetButtonState.UnSatisfy
            : (int)HKDailyRechargeDefine.RechargeGetButtonState.Abled;
        // The button is always shown and NotDuoBaoObj is always hidden; only the glow effect
        // follows the state.
        btnDuoBao.gameObject.SetActive(true);
        NotDuoBaoObj.gameObject.SetActive(false);
        SetCanRewardFxShow(buttonState == (int)HKDailyRechargeDefine.RechargeGetButtonState.Abled);
    }

    void SetCanRewardFxShow(bool _showFx)
    {
        cangetDuoBaoFx.ShowEffect("FX/UI/FX_UI_ZB_Shaoguang_Chang", _showFx);
    }

    void OnBtnClick()
    {
        var currBtn = UIButton.current;
        if (currBtn == btnDuoBao)
        {
            // Recomputed at click time, so changes in the item count since the last refresh are
            // taken into account.
            var buttonState = CommonTools.GetHaveNum(itemUse.GetData().id) < HKDailyRechargeDefine.RechargeTreasureUseItemNum
            ? (int)HKDailyRechargeDefine.RechargeGetButtonState.UnSatisfy
            : (int)HKDailyRechargeDefine.RechargeGetButtonState.Abled;
            if (buttonState == (int)HKDailyRechargeDefine.RechargeGetButtonState.Abled)
            {
                HKRequestDailyRechargeManager.RequestRechargeTreasure();
            }
            else
            {
                CommonTools.ShowItemFromTip(itemUse.GetData().id, HKDailyRechargeDefine.RechargeTreasureUseItemNum,
                    HKUIDefine.WindowType.DailyRechargeWindow);
            }
        }
    }
}
