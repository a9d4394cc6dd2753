/*
 * Drives the team-recharge reward page. SetData fills the activity period and today's diamond
 * total, then SetTab shows one tab per buyer-count tier for the current day and round and selects
 * the first. Selecting a tab stores it in currItem, and SetList builds a model for each table row
 * of that tier and hands the sorted list to m_wrap. OnRefresh updates the labels, the red dots and
 * the current list, but it never rebuilds the tabs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class HKUITeamRecharge : HKUIDailyGiftBase
{
    public UIGrid grid;
    public GameObject itemPrefab;
    public UIButton btnRecharge;
    public UILabel labelActivityTime;
    public UILabel labelMoney;
    public AdvenceListContent m_wrap;

    /// <summary>
    /// Tab pool in creation order. It only grows, and surplus tabs are deactivated.
    /// </summary>
    private List<HKUITeamRechargeTabItem> itemList = new List<HKUITeamRechargeTabItem>();
    /// <summary>
    /// Null until SetTab selects a tab, and stays null when the day has no tiers.
    /// </summary>
    private HKUITeamRechargeTabItem currItem;

    public HKUITeamRecharge()
    {
    }

    private void Awake()
    {
        EventDelegate.Add(this.btnRecharge.onClick, new EventDelegate.Callback(this.OnBtnClick));
    }

    public override void OnOpen()
    {
        base.OnOpen();
    }

    public override void OnClose()
    {
        base.OnClose();
    }

    private void OnBtnClick()
    {
        UIButton current = UIButton.current;

        if(current == this.btnRecharge)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RechargeWindow, false);
        }
    }

    public override void OnRefresh()
    {
        base.OnRefresh();

        this.SetActivityTime();
        this.SetMoney();

        for(int i = 0; i < this.itemList.Count; i++)
        {
            HKUITeamRechargeTabItem item = this.itemList[i];

            // Hidden pooled tabs keep an old numType, so only the tabs in use refresh their red
            // dot.
            if(!item.gameObject.activeInHierarchy)
            {
                continue;
            }

            item.SetRed();
        }

        // SetList reads currItem, so it only runs once SetTab has selected a tab; with no tiers
        // currItem stays null.
        if(null != this.currItem)
        {
            this.SetList();
        }
    }
   
    public override void SetData()
    {
        this.SetActivityTime();
        this.SetMoney();
        this.SetTab();
    }

    private void SetActivityTime()
    {
        this.labelActivityTime.text = string.Format("{0} to {1}", HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().teamRechargeStartTime, HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().teamRechargeEndTime);
    }

    public void SetMoney()
    {
        // {2} colours the whole sentence and {1} colours only the amount {0}. Each [-] closes the
        // innermost NGUI colour tag.
        this.labelMoney.text = string.Format("[{2}]Topped up [{1}]{0}[-] diamonds today[-]", HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().teamRechargeMoney, HKFontColorDefine.H_1ECD9B, HKFontColorDefine.H_99ADE5);
    }

    private void SetTab()
    {
        // Cleared so the final OnItemClick never takes its same-item early return. Otherwise,
        // reselecting the previous tab would skip SetList and leave stale rows.
        this.currItem = null;

        int day = HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().teamRechargeDay;
        int round = HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().teamRechargeRound;

        List<int> numTypeList = DataBaseManager<HKTeamRechargeDataManager, table_team_recharge>.GetInstance().GetNumTypesByDay(day, round);

        HKUITeamRechargeTabItem firstItem = null;

        for(int i = 0; i < numTypeList.Count; i++)
        {
            int numType = numTypeList[i];
            HKUITeamRechargeTabItem currHKuiTeamRechargeTabItem;

            // Reuse the pooled tab at this index. A new tab is instantiated and subscribed only
            // when there are more tiers than tabs made so far.
            if(i < this.itemList.Count)
            {
                currHKuiTeamRechargeTabItem = this.itemList[i];
            }
            else
            {
                GameObject obj = UnityEngine.Object.Instantiate(this.itemPrefab);
                obj.transform.parent = this.grid.transform;
                obj.transform.localScale = Vector3.one;
                obj.transform.localPosition = Vector3.zero;

                currHKuiTeamRechargeTabItem = obj.GetComponent<HKUITeamRechargeTabItem>();
                currHKuiTeamRechargeTabItem.OnItemClick += this.OnItemClick;

                this.itemList.Add(currHKuiTeamRechargeTabItem);
            }

            if(null == firstItem)
            {
                firstItem = currHKuiTeamRechargeTabItem;
            }

            currHKuiTeamRechargeTabItem.gameObject.SetActive(true);
            // The tab's SetData clears its highlight, so no tab looks selected until the first one
            // is picked below.
            currHKuiTeamRechargeTabItem.SetData(numType);
        }

        // 隐藏没有使用的
        if(numTypeList.Count < this.itemList.Count)
        {
            for(int i = numTypeList.Count; i < this.itemList.Count; i++)
            {
                this.itemList[i].gameObject.SetActive(false);
            }
        }

        this.grid.repositionNow = true;

        // 触发第一个item选中
        if(null != firstItem)
        {
            OnItemClick(firstItem);
        }
    }

    private void OnItemClick(HKUITeamRechargeTabItem _item)
    {
        // The sound plays before the early return, so clicking the current tab still plays it.
        HKAudio.Play(HKUIButton.ButtonSoundDic[HKUIButton.SoundType.选中item], 1f);

        if(this.currItem == _item)
        {
            return;
        }

        if(null != this.currItem)
        {
            this.currItem.ChangeSelected(false);
        }

        this.currItem = _item;
        this.currItem.ChangeSelected(true);

        this.SetList();
    }

    public void SetList()
    {
        int day = HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().teamRechargeDay;
        int round = HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().teamRechargeRound;

        List<table_team_recharge> dataList = DataBaseManager<HKTeamRechargeDataManager, table_team_recharge>.GetInstance().GetDataListByNum(day, round, this.currItem.currNumType);
        List<HKUITeamRechargeItemModel> modelList = new List<HKUITeamRechargeItemModel>();

        for(int i = 0; i < dataList.Count; i++)
        {
            modelList.Add(new HKUITeamRechargeItemModel(dataList[i]));
        }

        if (modelList.Count > 1)
        {
            // The two orderby clauses become OrderBy followed by a stable OrderByDescending, so
            // rows sort by type descending and by recharge_level within each type. For example,
            // the (type, level) pairs (0,50), (2,100), (1,30), (2,10) become (2,10), (2,100),
            // (1,30), (0,50). This puts claimable rows before unreached and received ones.
            modelList = (from l in modelList
                        orderby l.data.recharge_level ascending
                        orderby l.type descending
                        select l).ToList();
        }
       
        this.m_wrap.setData(modelList.ConvertAll(l => (object)l));
    }
}
