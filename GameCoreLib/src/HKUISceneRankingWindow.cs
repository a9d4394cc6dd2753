/*
 * Drives a permanent window that shows one of several scene HUD panels: a grade countdown, a boss
 * countdown, or a progress panel with kill counts, rewards and a buy list. OnOpen hides all panels
 * and records the counts of three items; each goods-change event turns the gains since then into
 * CanShowRewards and, in one scene check, lists them in a reward grid. ShowEndCountDown ticks
 * through InvokeRepeating using wall-clock time. The boss and grade countdowns re-schedule
 * one-second vp_Timer callbacks on the shared autoCloseHandle, so starting one cancels the other.
 * OnClose stops both mechanisms.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using GameCoreLib;


[HKUITypeDefine(WindowType = HKUIDefine.WindowType.SceneRankingWindow, LayerType = WindowLayerType.Permanent)]
public class HKUISceneRankingWindow : HKUIWindowBase
{
    public GameObject w_PingFenWindow;
    public UISprite s_PingFen;
    public UILabel l_DaoJiShi;

    public HKDarkTowerFloorRewardItem tanLanYS;
    public UILabel des;

    public GameObject worldBossObj;
    public UILabel BossCountDown;

    public GameObject TanlanGo;
    public UILabel CurrentName;
    public UILabel CurrentJindu;
    public UILabel killEnemyNum;
    public UILabel GetResources;
    public UILabel Jiacheng;
    public UILabel GetCoinTip;
    public UIGrid tipGrid;

   //额外获得
    public GameObject ewaiReward;
    public UILabel Des;
    public HKDarkTowerFloorRewardItem item;

    public UILabel stopCountDown;

    public UIButton btn_daoju;
    public GameObject buyJiabeiGO;
    public UIButton CloseBtn;
    public UIGrid Grid;
    public GameObject Clone;
 
    public UISlider slider;

    public GameObject baiBaoReward;
    public UIGrid BaiBaoGrid;
    public GameObject baiBaoClone;
    public Transform ElementPos;
    /// <summary>
    /// Shared by ShowBossTime and ShowCountDownTime; CloseAutoTimer cancels it and sets it to null,
    /// so only the most recently started of the two countdowns keeps ticking.
    /// </summary>
    vp_Timer.Handle autoCloseHandle = new vp_Timer.Handle();

    float time_last;
    /// <summary>
    /// Total seconds given to ShowEndCountDown; showCountDownTime subtracts the wall-clock seconds
    /// elapsed since receiveTime from it.
    /// </summary>
    int time_max;

    int tempPassTime = 0;

    bool isStopDaojiShi = false;

    /// <summary>
    /// Counts recorded in OnOpen; the goods-change handler subtracts these from the current counts,
    /// so gains are measured from when the window opened, not from the previous event.
    /// </summary>
    int Olditem_2001 = 0;
    int Olditem_2101 = 0;
    int Olditem_3701 = 0;

    int Newitem_2001 = 0;
    int Newitem_2101 = 0;
    int Newitem_3701 = 0;

    /// <summary>
    /// Rebuilt from scratch on every goods-change event.
    /// </summary>
    List<RewardItem> CanShowRewards = new List<RewardItem>();
    DateTime receiveTime;

    void Awake()
    {
        // Both buttons share OnClick, which tells them apart through UIButton.current.
        EventDelegate.Add(btn_daoju.onClick, OnClick);
        EventDelegate.Add(CloseBtn.onClick, OnClick);
    }

    public override void OnOpen()
    {
        TanLanDes();
        w_PingFenWindow.SetActive(false);
        TanlanGo.SetActive(false);
        worldBossObj.SetActive(false);
        isStopDaojiShi = false;
        base.OnOpen();

        // Records the baseline counts that later gains are measured against.
        Olditem_2001 = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(2001);
        Olditem_2101 = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(2101);
        Olditem_3701 = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(3701);
    }

    void TanLanDes()
    {
        // Outside this scene check, tanLanYS and des are left with whatever content they already
        // had.
        if (CommonTools.IsInLandOfGodScene())
        {
            RewardItem item = new RewardItem(2510, 0);
            tanLanYS.SetData(item, 0);
            UIEventListener.Get(tanLanYS.gameObject).onClick = RewardItemClick;
            // For example, hasGreedyEffect of 2 formats Tip7 with 2 and tlys_effect_count; zero or
            // a negative value falls back to Tip6.
            if (HKSingletonInst<HKLandOfGodManager>.GetInstance().hasGreedyEffect > 0)
            {
                des.text = string.Format(HKI18NDefine.LandOfGodTip7, HKSingletonInst<HKLandOfGodManager>.GetInstance().hasGreedyEffect, HKGameParam.tlys_effect_count);
            }
            else
            {
                des.text = HKI18NDefine.LandOfGodTip6;
            }
        }
    }

    /// <summary>
    /// With a non-null entry, opens the element restraint window for its monster_model_id at a
    /// fixed position anchored right; a null entry opens nothing.
    /// </summary>
    void ShowElementInfo(table_syzd_config item)
    {
        if (item != null)
        {
            CommonTools.ElementRestraintWindowOpen(item.monster_model_id, new Vector3(-171, 210, 0), 0, UIAnchor.Side.Right, true);
            HKSingletonInst<HKLandOfGodManager>.GetInstance().isShowElementPop = true;
        }
       HKSingletonInst<HKLandOfGodManager>.GetInstance().isShowElementPop = false;
    }

    /// <summary>
    /// Same text choice as TanLanDes but without the scene check, so callers can refresh des after
    /// the effect count changes.
    /// </summary>
    public void RefershLandOfGodLeft()
    {
        if (HKSingletonInst<HKLandOfGodManager>.GetInstance().hasGreedyEffect > 0)
        {
            des.text = string.Format(HKI18NDefine.LandOfGodTip7, HKSingletonInst<HKLandOfGodManager>.GetInstance().hasGreedyEffect, HKGameParam.tlys_effect_count);
        }
        else
        {
            des.text = HKI18NDefine.LandOfGodTip6;
        }
    }

    void RewardItemClick(GameObject obj)
    {
        HKSingletonInst<HKLandOfGodManager>.GetInstance().UseTanLan();		
    }

	protected override void RegisterEvent()
	{
		base.RegisterEvent();
		OnEvent(HKDispatcherEventDefine.Global_Goods_Change_Event, new System.Action<object>((obj) =>
		{
            // Cleared first so a reward is never listed twice across events.
            CanShowRewards.Clear();
            Newitem_2001 = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(2001);
            Newitem_2101 = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(2101);
            Newitem_3701 = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(3701);
            
            // Only positive gains are kept: old 10 and new 13 adds a reward of 3, while an
            // unchanged or lower count adds nothing.
            if ((Newitem_2001 - Olditem_2001) > 0)
            {
                RewardItem a = new RewardItem(2001, Newitem_2001 - Olditem_2001);
                CanShowRewards.Add(a);
            }
            if ((Newitem_2101 - Olditem_2101) > 0)
            {
                
                RewardItem b = new RewardItem(2101, Newitem_2101 - Olditem_2101);
                CanShowRewards.Add(b);
            }
            if ((Newitem_3701 - Olditem_3701) > 0)
            {
                RewardItem c = new RewardItem(3701, Newitem_3701 - Olditem_3701);
                CanShowRewards.Add(c);
            }
            if (CommonTools.IsInBaiBaoWu())
            {
                RefershBaiBaoReward();
            }
        }));
    }

    void RefershBaiBaoReward()
    {
        // With no gains, the grid is not touched, so entries from an earlier refresh stay visible.
        if (CanShowRewards.Count > 0)
        {
            // Takes the grid's current children and gets one object per reward from GetNewItemObj,
            // with baiBaoClone as the template. The list is then passed to UnActiveUnuseItem
            // before Reposition lays the grid out.
            List<GameObject> canUseObjs = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(BaiBaoGrid.gameObject);
            for (int i = 0; i < CanShowRewards.Count; i++)
            {
                GameObject baiBaoNewObj = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(canUseObjs, BaiBaoGrid.gameObject, baiBaoClone);
                HKDarkTowerFloorRewardItem floorItem = baiBaoNewObj.GetComponent<HKDarkTowerFloorRewardItem>();
                floorItem.SetData(CanShowRewards[i], 0);
            }
            HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(canUseObjs);
            BaiBaoGrid.Reposition();
        }
    }

    public void InitMaterialFubenLeft()
    {
        CurrentName.text = HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().nowActivityData.name_i18n;
        CurrentJindu.text = string.Format(HKI18NDefine.TanlanTitleKillBo, HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().nowBoShu);
        killEnemyNum.text = string.Format(HKI18NDefine.TanlanTitleKillNum, HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().allKillNum);
        // The factor is shown multiplied by 100, so 0.25 is displayed as 25.
        Jiacheng.text = string.Format(HKI18NDefine.TanlanTitleRewardJiaCheng, HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().rewardJiaCheng * 100);

        if (HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().isHasAdditionReward)
        {
            ewaiReward.SetActive(true);
            // Remaining kills are ShouldShowNum minus allKillNum.
            Des.text = string.Format(HKI18NDefine.TanlanTitleKillNum_1, HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().ShouldShowNum - HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().allKillNum);
            if (HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().item != null)
            {
                item.SetData(HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().item, 0);
            }
        }
        else
        {
            ewaiReward.SetActive(false);
        }
        
        // This scene check shows the coin total and tip and hides the reward grid; other scenes do
        // the reverse. tipGrid is repositioned after the tip is toggled so the layout matches.
        if (CommonTools.IsInTanLanCaveScene())
        {
            GetResources.text = HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().getAllReward.ToString();
            GetCoinTip.gameObject.SetActive(true);
            tipGrid.Reposition();

            baiBaoReward.SetActive(false);
        }
        else
        {
            GetCoinTip.gameObject.SetActive(false);
            tipGrid.Reposition();

            baiBaoReward.SetActive(true);
        }

        // The buy button appears only when there is at least one multiplier entry.
        if (HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().tanLanData.AllBeishu.Count > 0)
        {
            btn_daoju.gameObject.SetActive(true);
        }
        else
        {
            btn_daoju.gameObject.SetActive(false);
        }
        // The buy panel always starts closed; OnClick opens it.
        buyJiabeiGO.SetActive(false);
    }

    public void ChangeBoShu()
    {
        CurrentJindu.text = string.Format(HKI18NDefine.TanlanTitleKillBo, HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().nowBoShu);
    }

    public void ChangeKillNum()
    {
        killEnemyNum.text = string.Format(HKI18NDefine.TanlanTitleKillNum, HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().allKillNum);

        if (HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().isHasAdditionReward)
        {
            // For example, ShouldShowNum 50 and allKillNum 53 give -3, which the next line clamps
            // to 0.
            int desNum = HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().ShouldShowNum - HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().allKillNum; 
            desNum = desNum <= 0 ? 0 : desNum;
           
            Des.text = string.Format(HKI18NDefine.TanlanTitleKillNum_1, desNum);
            item.SetData(HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().item, 0);
        }
        
    }

    public void ChangeGetGoldNum()
    {
        GetResources.text = HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().getAllReward.ToString();
    }

    public void ChangeGetRewardJiacheng()
    {
        // The message gets the raw factor, while the label below shows it multiplied by 100.
        HKSingletonMonoBehaviour< HKMsgTipsTools >.GetInstance().sendRoleMsg(string.Format(HKI18NDefine.TanlanTitleBuyJiacheng, HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().rewardJiaCheng), 0);
        Jiacheng.text = string.Format(HKI18NDefine.TanlanTitleRewardJiaCheng, HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().rewardJiaCheng * 100);
    }

    /// <summary>
    /// Hides the boss countdown, rebuilds the progress panel and starts a once-per-second text
    /// update.
    /// </summary>
    public void ShowEndCountDown(int _time)
    {
        BossCountDown.gameObject.SetActive(false);
        InitMaterialFubenLeft();
        TanlanGo.SetActive(true);
        stopCountDown.text = string.Format(HKI18NDefine.TanlanTitleCountDown, CommonTools.GetHourMaxTypeBySecond(_time));
        stopCountDown.gameObject.SetActive(true);
        time_last = Time.time;
        time_max = _time;
        isStopDaojiShi = true;
		
		receiveTime = DateTime.Now;
        // Cancelling first keeps a second call from stacking another repeating invoke; the first
        // tick runs immediately.
        CancelInvoke("showCountDownTime");
        InvokeRepeating("showCountDownTime", 0, 1.0F);
    }

    void showCountDownTime()
    {
        // Only hides the label when time_max itself is not positive; the text is updated either
        // way.
        if (time_max <= 0)
        {
            stopCountDown.gameObject.SetActive(false);
        }

		// Elapsed time comes from DateTime.Now, so it does not depend on Time.timeScale. For
		// example, time_max 300 with 12.7 seconds elapsed truncates to 12 and shows 288.
		var tempTimelast = DateTime.Now - receiveTime;
        double time = tempTimelast.TotalSeconds;		
        HKDebug.LogBlue("贪婪洞穴倒计时，剩余倒计时：" + time, "HKDEBUG");    
        stopCountDown.text = string.Format(HKI18NDefine.TanlanTitleCountDown, CommonTools.GetHourMaxTypeBySecond(time_max - (int)time));
    }

    void OnClick()
    {
        UIButton buttonClicked = UIButton.current;
        if (buttonClicked == btn_daoju)
        {
            // The list is rebuilt before the panel is shown, so it reflects the current entries.
            RefershBuyUI();
            buyJiabeiGO.SetActive(true);
        }
        else if (buttonClicked == CloseBtn)
        {
            buyJiabeiGO.SetActive(false);
        }
    }

    void RefershBuyUI()
    {
        // Without data, the slider is not reset either.
        if (HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().tanLanData == null)
        {
            return;
        }
        if (HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().tanLanData.AllBeishu.Count > 0)
        {
            List<GameObject> canUseObjs = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(Grid.gameObject);
            // One buy item per multiplier entry, built the same way as the reward grid.
            for (int i = 0; i < HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().tanLanData.AllBeishu.Count; i++)
            {
                GameObject NewObj = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(canUseObjs, Grid.gameObject, Clone);
                HKCopyOfMaterialBuyItem item = NewObj.GetComponent<HKCopyOfMaterialBuyItem>();
                item.SetData(HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().tanLanData.AllBeishu[i]);
            }

            HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(canUseObjs);
            Grid.Reposition();
        }
        // Reset whenever there is data, even with no entries.
        slider.value = 0f;
    }

    public override void OnClose()
    {
        base.OnClose();
        // Stops both countdown mechanisms so no callback updates hidden labels after close.
        CloseAutoTimer();
        CancelInvoke("showCountDownTime");
    }


    /// <summary>
    /// Maps 1 to 5 onto S, A, B, C, D; any other value gives an empty string.
    /// </summary>
    private string GetPingJiaCode(int _code)
    {
        string _tcode = string.Empty;
        switch (_code)
        {
            case 1:
                _tcode = "S";
                break;
            case 2:
                _tcode = "A";
                break;
            case 3:
                _tcode = "B";
                break;
            case 4:
                _tcode = "C";
                break;
            case 5:
                _tcode = "D";
                break;
        }
        return _tcode;
    }

    public void ShowBossCountDown(string str, int _time)
    {
        w_PingFenWindow.SetActive(false);
        TanlanGo.SetActive(false);

        // Sets the text at once; ShowBossTime then updates it once per second.
        BossCountDown.text = string.Format(str, _time);
        worldBossObj.SetActive(true);
        ShowBossTime(str, _time);
    }

    /// <summary>
    /// Each callback schedules the next one on a fresh handle. With time 3, it shows 2 after one
    /// second and 1 after two seconds, and hides the label after three seconds, when time - 1
    /// reaches 0.
    /// </summary>
    private void ShowBossTime(string str, int time)
    {
        CloseAutoTimer();

        autoCloseHandle = new vp_Timer.Handle();
        vp_Timer.In(1, () =>
        {
            if (time - 1 <= 0)
            {
                BossCountDown.gameObject.SetActive(false);
            }
            else
            {
                time--;
                BossCountDown.text = string.Format(str, time);
                BossCountDown.gameObject.SetActive(true);
                ShowBossTime(str, time);
            }
        }, autoCloseHandle);
    }

    public void SetPingjia( int _time)
    {
        BossCountDown.gameObject.SetActive(false);
        TanlanGo.SetActive(false);

        // The letter comes from nowEvaluate; ShowCountDownTime uses it to choose the text format.
        string _tCode = GetPingJiaCode(HKSingletonInst<HKLandOfGodManager>.GetInstance().nowEvaluate);
        l_DaoJiShi.text = string.Format(HKI18NDefine.WB_RankingWindow_Tips, _time, _tCode);
        // The icon also comes from nowEvaluate, through the manager's lookup.
        HKIconManager.SetImage(s_PingFen, HKAtlasDefine.MERCEN_ICON_N, HKSingletonInst<HKLandOfGodManager>.GetInstance().GetEvaIconByEvaId(HKSingletonInst<HKLandOfGodManager>.GetInstance().nowEvaluate), false);
        ShowCountDownTime(_time, _tCode);
        ShowElementInfo(HKSingletonInst<HKLandOfGodManager>.GetInstance().nowSelectedData);
    }

    private void ShowCountDownTime( int time , string tCode )
    {
        CloseAutoTimer();
        autoCloseHandle = new vp_Timer.Handle();
        vp_Timer.In(1, () =>
        {
            // The last second is never displayed; the label is hidden once one second would
            // remain.
            if (time - 1 <= 0)
            {
                l_DaoJiShi.gameObject.SetActive(false);
            }
            else
            {
                l_DaoJiShi.gameObject.SetActive(true);
                time--;
                // Grade D uses the second tip format, which takes only the time and not the
                // letter.
                if (tCode == "D")
                {
                    l_DaoJiShi.text = string.Format(HKI18NDefine.WB_RankingWindow_Tips2, time);
                    // w_PingFenWindow, hidden in OnOpen, becomes visible only from the first tick,
                    // one second after SetPingjia.
                    w_PingFenWindow.SetActive(true);
                    ShowCountDownTime(time , tCode);
                }
                else
                {
                   l_DaoJiShi.text = string.Format(HKI18NDefine.WB_RankingWindow_Tips, time, tCode);
                   w_PingFenWindow.SetActive(true);
                   ShowCountDownTime(time , tCode);
                }
            }           
        }, autoCloseHandle);
    }

    private void CloseAutoTimer()
    {
        // The null check is needed because the handle is set to null after cancelling and is only
        // recreated when a countdown starts.
        if (autoCloseHandle != null)
        {
            autoCloseHandle.Cancel();
            autoCloseHandle = null;
        }
    }
}
