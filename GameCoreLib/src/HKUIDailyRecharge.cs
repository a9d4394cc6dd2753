/*
 * Shows the daily recharge panel for the current day and round. The reward row for that day and
 * round is parsed into item widgets, which are pooled under a grid. Three controls are toggled by
 * the received status: the recharge button, the receive button and the already-received marker.
 * Both buttons share one click handler. Receiving sends a request, and recharging opens the
 * recharge window. OnRefresh updates only the buttons and leaves the grid as it is.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKUIDailyRecharge : HKUIDailyRechargeBase
{

    /// <summary>
    /// This is a pool of item widgets that only grows. Widgets beyond the current reward count are
    /// hidden rather than destroyed.
    /// </summary>
    private List<HKUIItem> itemList = new List<HKUIItem>();

    public UIGrid grid;
    public GameObject itemPre;
    public HKUIParticleComponent cangetRewardFx;
    public UIButton btnReceive;
    public UIButton benRecharge;
    public GameObject AlreadyReceivedObj;

    /// <summary>
    /// Both buttons go to the same handler, which tells them apart through UIButton.current.
    /// </summary>
    void Awake()
    {
        EventDelegate.Add(btnReceive.onClick, OnBtnClick);
        EventDelegate.Add(benRecharge.onClick, OnBtnClick);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        SetData();
    }

    public override void OnClose()
    {
        base.OnClose();
    }

    public override void OnRefresh()
    {
        base.OnRefresh();
        SetButtonState();
    }

    public override void SetData()
    {
        SetGrid();
        SetButtonState();
    }

    void SetGrid()
    {
        int day = HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().DailyRechargeDay;
        int round = HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().DailyRechargeRound;
        table_recharge_yiyuan tableData = DataBaseManager<HKRechargeYiyuanManager, table_recharge_yiyuan>.GetInstance().GetDataByDay(day, round);
        List<HKParseItemModel> itemListData = CommonTools.ParseItemConfig(tableData.reward_items);
        for (int i = 0; i < itemListData.Count; i++)
        {
            HKParseItemModel config = itemListData[i];
            HKUIItem item;
            // An existing widget at index i is reused, and a new one is instantiated only when the
            // pool is shorter than the reward list.
            if (itemList.Count > i)
            {
                item = itemList[i];
            }
            else
            {
                GameObject go = GameObject.Instantiate(itemPre);
                item = go.GetComponent<HKUIItem>();
                itemList.Add(item);
            }

            // Reparenting and then resetting position and scale makes the widget sit under the
            // grid before Reposition lays it out.
            item.transform.parent = grid.transform;
            item.transform.localPosition = Vector3.zero;
            item.transform.localScale = Vector3.one;
            item.gameObject.SetActive(true);
            item.SetData(config.itemId, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.DailyRechargeWindow).SetItemCountAlone(config.numStr);
        }

        // Example: with 5 pooled widgets and 3 rewards, indices 3 and 4 are hidden.
        if (itemList.Count > itemListData.Count)
        {
            for (int i = itemListData.Count, j = itemList.Count; i < j; i++)
            {
                itemList[i].gameObject.SetActive(false);
            }
        }

        grid.Reposition();
    }

    public void SetButtonState()
    {
        // Status 0 shows only the recharge button. Status 2 shows the receive button with the glow
        // effect. Status 1 shows the already-received marker. Any other value hides all three and
        // the effect.
        int received = HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().DailyRechargeReceived;
        benRecharge.gameObject.SetActive(received == 0);
        btnReceive.gameObject.SetActive(received == 2);
        AlreadyReceivedObj.gameObject.SetActive(received == 1);
        SetCanRewardFxShow(received == 2);
    }

    private void SetCanRewardFxShow(bool _showFx)
    {
        cangetRewardFx.ShowEffect("FX/UI/FX_UI_ZB_Shaoguang_Chang", _showFx);
    }

    void OnBtnClick()
    {
        UIButton btnClick = UIButton.current;
        if (btnClick == btnReceive)
        {
            HKRequestDailyRechargeManager.RequestDailyRecharge();
        }
        else if (btnClick == benRecharge)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RechargeWindow, false);
        }
    }
}
