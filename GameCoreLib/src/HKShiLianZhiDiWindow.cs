/*
 * Drives a modal window that lists every ShiLian model, lets the player pick one, shows its reward
 * items and SaoDang cost, and forwards enter, SaoDang, buy-times and ranking requests to
 * HKShiLianManager. Awake wires the buttons once. OnOpen registers with the guide manager, calls
 * OnUpdateInfo and hides the joystick after 0.2 seconds. OnUpdateInfo refreshes the entry count,
 * the tip flags and the VIP hint, and rebuilds the list through SetDifficulty. SetDifficulty
 * reuses pooled toggle items and then selects one through OnItemClick, which keeps the single
 * selection in currItem and refreshes the drop grid, state label and cost from it.
 */
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ShiLianZhiDiWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKShiLianZhiDiWindow : HKUIWindowBase, HKGuideCommpant
{
    #region field
    /// <summary>
    /// 关闭按钮
    /// </summary>
    public UIButton btnClose;

    /// <summary>
    /// Filled by SetVIPNum with a localized tip holding a VIP level, or left empty when no VIP row
    /// is returned.
    /// </summary>
    public UILabel labelVIPAddNum;
    /// <summary>
    /// 试炼次数（当前/当天）
    /// </summary>
    public UILabel EnterTimesUILabel;

    /// <summary>
    /// 增加次数按钮
    /// </summary>
    public UIButton btnAddTimes;

    /// <summary>
    /// 当前选中的试炼title
    /// </summary>
    public UILabel label_State;
    /// <summary>
    /// 挑战按钮
    /// </summary>
    public UIButton btnBegin;
    /// <summary>
    /// Shows the selected model's moppingup_diamond cost, colored by OnItemClick according to
    /// whether the hero's Diamond count covers it.
    /// </summary>
    public UILabel labelSaodangNeedNum;
    public UIButton btnSaoDang;
    /// <summary>
    /// 排行榜按钮
    /// </summary>
    public UIButton btnRanking;

    /// <summary>
    /// 难度Grid
    /// </summary>
    public UIGrid difficultyGrid;
    /// <summary>
    /// 难度item prefab
    /// </summary>
    public GameObject difficultyItemPrefab;
    /// <summary>
    /// 难度item容器
    /// </summary>
    List<HKUIShiLianToggle> difficultyItems = new List<HKUIShiLianToggle>();
    /// <summary>
    /// 难度bar
    /// </summary>
    public UIScrollBar difficultyScrollBar;

    /// <summary>
    /// 掉落Grid
    /// </summary>
    public UIGrid dropGrid;
    /// <summary>
    /// 掉落item prefab
    /// </summary>
    public GameObject dropItemPrefab;
    /// <summary>
    /// 掉落item容器
    /// </summary>
    List<HKUIItem> dropItems = new List<HKUIItem>();

    /// <summary>
    /// 宝箱管理组件
    /// </summary>
    public HKTreaSureManager treaSureManagerWin;

    /// <summary>
    /// The one toggle whose marker is shown. It is null until SetDifficulty picks an item.
    /// OnReqEnterFuben and onSaoDang read currItem.currModel directly, so both expect a selection
    /// to exist.
    /// </summary>
    private HKUIShiLianToggle currItem;
    #endregion

    /// <summary>
    /// Kept so that OnClose can cancel the joystick hide if the window closes before the 0.2-second
    /// delay runs out.
    /// </summary>
    private vp_Timer.Handle timerYaoGan;

    /// <summary>
    /// Both properties look up the HKShiLianManager singleton on every access instead of caching
    /// it.
    /// </summary>
    private HKShiLianDefine.ShiLianData data
    {
        get { return HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().Data; }
    }

    private HKShiLianManager manager
    {
        get { return HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance(); }
    }

    public void Awake()
    {
        this.SetTitle(HKModuleDefine.moduleType.ShiLian);

        // EventDelegate.Set replaces any handlers already on each button, so the callbacks cannot
        // stack.
        EventDelegate.Set(this.btnClose.onClick, this.OnReturnMainMenu);
        EventDelegate.Set(this.btnBegin.onClick, this.OnReqEnterFuben);
        EventDelegate.Set(this.btnSaoDang.onClick, this.onSaoDang);
        EventDelegate.Set(this.btnAddTimes.onClick, this.OnBuyEnterTimes);
        EventDelegate.Set(this.btnRanking.onClick, this.OnReqRanking);

        // The treasure bar is reset to hold only the Diamond type, which matches the diamond cost
        // shown for SaoDang.
        treaSureManagerWin.treasureDefineList.Clear();
        treaSureManagerWin.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);
        treaSureManagerWin.Refresh();
    }

    public override void OnOpen()
    { 
        base.OnOpen();
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, this.gameObject, this.GetType().FullName);
        OnUpdateInfo();
        // A new handle is made on each open, so OnClose cancels only the hide scheduled by this
        // open.
        timerYaoGan = new vp_Timer.Handle();
        vp_Timer.In(0.2f, delegate () { HKSingletonMonoBehaviour<HKJoystickManager>.GetInstance().Hide(true); }, timerYaoGan);
    }

    public override void OnClose()
    {
        base.OnClose();
        // The null check covers an OnClose that arrives before any OnOpen has created the handle.
        if (timerYaoGan != null)
        {
            timerYaoGan.Cancel();
        }
    }

    public override void OnUpdateInfo()
    {
        // Shows data.EnterTimes over the fixed daily free count, each number wrapped in NGUI color
        // tags.
        this.EnterTimesUILabel.text = string.Format("[b5c9e5]{0}[-]/[878a91]{1}[-]", data.EnterTimes, HKGameParam.shilian_day_free_Enter_count);
        this.btnBegin.GetComponent<HKUIButton>().IsShowTips = HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().ShilianFightShowTips();
        // SetDifficulty also selects an item, which in turn refreshes the drop grid, state label
        // and SaoDang cost.
        SetDifficulty();
        this.btnSaoDang.GetComponent<HKUIButton>().IsShowTips = HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().ShilianSaodangShowTips();

        SetVIPNum();
    }

    /// <summary>
    /// 设置需要VIP等级
    /// </summary>
    void SetVIPNum()
    {
        int times = 0;
        // A returned row supplies vip_level for the localized tip and its two colors. A null row
        // blanks the label.
        var vipData = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetNextBuyTimeByType(HKBuySpConfirmUI.styleTypeDefine.ShiLian, out times);
        if (vipData != null)
        {
            labelVIPAddNum.text = string.Format(HKI18NDefine.CommonMaterialInstance_TIP1, vipData.vip_level, HKFontColorDefine.H_E9E5B9, HKFontColorDefine.H_99ADE5);
        }
        else
        {
            labelVIPAddNum.text = string.Empty;
        }
    }


    /// <summary>
    /// 设置难度选项
    /// </summary>
    private void SetDifficulty()
    {
        int currHeroLevel = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;
        List<table_shilian_model> modelList = DataBaseManager<HKShiLianModelManager, table_shilian_model>.GetInstance().GetShilianModelAll();
        // With lastModelId 0, the first model is chosen. Otherwise a state-1 model always takes
        // the selection, but only the first state-2 model does. For example, states 1,1,2,2,0
        // select index 2, and states 1,2,1 select index 2. If no model matches, nothing is
        // selected.
        HKUIShiLianToggle selectedItem = null;
        int selectedIndex = 0;
        bool flag = false;
        for (int i = 0; i < modelList.Count; i++)
        {
            HKUIShiLianToggle item;
            table_shilian_model m = modelList[i];
            // An existing pooled item is reused for slot i. A new item is parented to the grid
            // with its local transform reset. The click handler is attached only at creation, so
            // reused items never get duplicate handlers.
            if (difficultyItems.Count > i)
            {
                item = difficultyItems[i];
            }
            else
            {
                GameObject go = UnityEngine.Object.Instantiate(this.difficultyItemPrefab) as GameObject;
                item = go.GetComponent<HKUIShiLianToggle>();
                item.transform.parent = difficultyGrid.transform;
                item.transform.localPosition = Vector3.zero;
                item.transform.localScale = Vector3.one;
                UIEventListener.Get(go).onClick += OnItemClick;
                difficultyItems.Add(item);
            }

            item.gameObject.SetActive(true);
            item.name = m.id.ToString();
            // SetData also hides each item's selection marker, so a selection has to be applied
            // again afterwards.
            item.SetData(m);
            
            if (HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().lastModelId == 0)
            {
                if (i == 0)
                {
                    selectedIndex = i;
                    selectedItem = item;
                }
            }
            else
            {
                int state = HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().GetState(item.currModel);
                if (state == 1)//通过
                {
                    selectedItem = item;
                    selectedIndex = i;
                }
                else if (state == 2 && !flag)//当前困难
                {
                    flag = true;
                    selectedItem = item;
                    selectedIndex = i;
                }
            }
        }

        // Surplus pooled items are hidden rather than destroyed, so they can be reused on a later
        // refresh.
        if (difficultyItems.Count > modelList.Count)
        {
            for (int i = modelList.Count, c = difficultyItems.Count; i < c; i++)
            {
                difficultyItems[i].gameObject.SetActive(false);
            }
        }

        difficultyGrid.Reposition();
        // The scroll position is the selected index divided by the model count. For example, index
        // 3 of 10 models gives 0.3, and the last of 10 gives 0.9.
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(0.3f, delegate()
        {
            this.difficultyScrollBar.value = (float)selectedIndex/ (float)modelList.Count;
        });

        // currItem is cleared because SetData already hid every marker. Without this, OnItemClick
        // would return early for an unchanged item, leaving no marker shown and the drop grid and
        // label stale.
        currItem = null;
        if (null != selectedItem)
        {
            OnItemClick(selectedItem.gameObject);
        }

    }

    /// <summary>
    /// 试炼item点击事件
    /// </summary>
    /// <param name="go"></param>
    void OnItemClick(GameObject go)
    {
        HKUIShiLianToggle item = go.GetComponent<HKUIShiLianToggle>();
        // A repeated click on the selected item does nothing, which avoids rebuilding the drop
        // grid.
        if (currItem == item)
        {
            return;
        }
        if (null != currItem)
        {
            currItem.ChangeSelected(false);
        }
        currItem = item;
        currItem.ChangeSelected(true);


        // Both calls read currItem, so it must be assigned before them.
        SetDropTable();
        SetSelectState();

        int diamondNum = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.Diamond;
        int needDiamondNum = item.currModel.moppingup_diamond;
        // A Diamond count below the cost takes H_D53448, and any other count takes H_1ECD9B. For
        // example, 50 diamonds against a cost of 80 takes H_D53448.
        labelSaodangNeedNum.text = string.Format("[{1}]{0}[-]", needDiamondNum, diamondNum < needDiamondNum ? HKFontColorDefine.H_D53448 : HKFontColorDefine.H_1ECD9B);
    }

    /// <summary>
    /// 设置掉落列表
    /// </summary>
    void SetDropTable()
    {
        List<int> showRewardItemIdList = new List<int>();
        if (null != currItem)
        {
            // show_reward holds item ids separated by '&'. For example, "101&102" gives [101,
            // 102]. int.Parse throws if any part is not an integer.
            string[] temp = currItem.currModel.show_reward.Split('&');
            for (int i = 0; i < temp.Length; i++)
            {
                showRewardItemIdList.Add(int.Parse(temp[i]));
            }
        }
        // Uses the same pooling as the difficulty grid, without click handlers. Each item is set
        // to show item information for this window type.
        for (int i = 0; i < showRewardItemIdList.Count; i++)
        {
            int itemId = showRewardItemIdList[i];
            HKUIItem item;
            if (dropItems.Count > i)
            {
                item = dropItems[i];
            }
            else
            {
                GameObject go = UnityEngine.Object.Instantiate(this.dropItemPrefab) as GameObject;
                item = go.GetComponent<HKUIItem>();
                item.transform.parent = dropGrid.transform;
                item.transform.localPosition = Vector3.zero;
                item.transform.localScale = Vector3.one;
                dropItems.Add(item);
            }
            item.gameObject.SetActive(true);
            item.SetData(itemId, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.ShiLianZhiDiWindow);
        }

        // Items beyond the reward count are hidden, so the previous model's extra rewards do not
        // remain visible.
        if (dropItems.Count > showRewardItemIdList.Count)
        {
            for (int i = showRewardItemIdList.Count, c = dropItems.Count; i < c; i++)
            {
                dropItems[i].gameObject.SetActive(false);
            }
        }
        dropGrid.Reposition();
    }

    public void SetSelectState()
    {
        // With no selection, the state label is cleared instead of asking the manager for a tip.
        if (null == currItem)
        {
            this.label_State.text = string.Empty;
            return;
        }
        this.label_State.text = HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().GetSelectedTip(currItem.currModel);
    }

    public void OnBuyEnterTimes()
    {
        manager.BuyEnterTimes();
    }

    public void OnReqRanking()
    {
        HKRankingListDefine.OpenSingleRankWin(HKRankingListDefine.Type.ShiLian);
    }

    public void OnReqEnterFuben() 
    {
        // Needs currItem to be set. SetDifficulty leaves it null when no model was selected.
        manager.ReqEnterFuben(currItem.currModel); 
    }

    private void onSaoDang()
    {
        manager.VerifySaoDang(currItem.currModel);
    }

    public void OnReturnMainMenu()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ShiLianZhiDiWindow, true);
    }

    public void closeWindow()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ShiLianZhiDiWindow, true);
    }

    /// <summary>
    /// Both guide callbacks are empty, which is all the HKGuideCommpant interface requires here.
    /// </summary>
    public void GuideProgress(HKGuideBaseData _baseData)
    {
    }

    public void GuideClear()
    {
    }
}
