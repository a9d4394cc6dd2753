/*
 * Runs the lucky-draw activity panel: it shows the event period and a countdown, lays out the
 * prize items of the current draw step, and checks diamonds before sending a draw request. The
 * server's reply names a prize id, whose slot index is stored in the wonderful-activity data
 * manager; RandomEffect then spins a highlight sprite around the items with a DOTween tween and
 * stops on that slot. When the spin ends, the finish request is sent and the reward popup appears;
 * closing the popup reloads the items for the next step. Diamond changes and a per-frame countdown
 * refresh keep the labels current while the window is open.
 */
using System;
using System.Collections.Generic;
using CatLib;
using DG.Tweening;
using GameCoreLib;
using ElnoDex;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.WAXingYunChouJiangWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKXingYunChouJiangWindow : HKUIWindowBase
{
    public UILabel timeLimitLabel;
    public UILabel totalDiamondLabel;
    public UILabel countDownLabel;
    public UILabel needDiamondLabel;
    public UILabel maxDiamondLabel;

    public UIButton getBtn;
    public UISprite disableSp;

    public UILabel countLabel;

    public GameObject rewardUI;
    public UILabel rewardDiamondLabel;

    public UISprite rewardMask;

    public UISprite selectSp;

    /// <summary>
    /// Prize slots in ring order; the spin walks them by index, so the prize id from the server
    /// must match some item's model.id.
    /// </summary>
    public List<HKChouJiangItem> itemList;
    /// <summary>
    /// Diamond figures set by SetDiamonds and InstallItems; OnBtnClick compares needDiamond with
    /// totalDiamond before asking the server for a draw.
    /// </summary>
    private int totalDiamond;
    private int needDiamond;
    private int maxDiamond;

    //旋转一周的次数 
    public int round_range = 10;
    // 转动的总时长（秒）
    public float duration = 6f;
    // 运动曲线 
    public DG.Tweening.Ease method = DG.Tweening.Ease.OutSine;
    /// <summary>
    /// Kept so that OnClose can stop a spin that is still running.
    /// </summary>
    private DG.Tweening.Tweener value_tween;

    void Awake()
    {
        EventDelegate.Add(getBtn.onClick, OnBtnClick);
        UIEventListener.Get(rewardMask.gameObject).onClick = OnRewardClose;
    }

    void Update()
    {
        // The countdown text is rebuilt only on every fifth frame rather than on every frame.
        if (Time.frameCount % 5 == 0)
            SetCountDown();
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();

        OnEvent(HKDispatcherEventDefine.Treasure_Change_Event, (o) => {
            var list = o as List<HKTreaSureDefine.TreaSureType>;
            // Only changes that include Diamond refresh the labels; an empty or non-list payload
            // is ignored.
            if (list == null || list.Count == 0 || !list.Contains(HKTreaSureDefine.TreaSureType.Diamond))
                return;
            SetDiamonds();
        });

        OnEvent(HKDispatcherEventDefine.Global_XingYunChouJiang_Random_Begin_Back_Event, (o) => {
            var id = (int)o;
            int index = -1;
            // Maps the prize id from the server to its slot index; the first matching item wins.
            for (int i = 0; i < itemList.Count; i++)
            {
                if (itemList[i].model.id == id)
                {
                    index = i;
                    break;
                }
            }
            if (index == -1)
            {
                HKDebug.Error("没有找到奖品:" + id);
                return;
            }

            // Stored before RandomEffect runs, because RandomEffect reads the target slot from the
            // data manager.
            HKWonderfulActivityDataManager.GetInstance().ChouJiang_Random_Index = index;

            RandomEffect();
            SetRandomButtonState();
        });

        OnEvent(HKDispatcherEventDefine.Global_XingYunChouJiang_Refresh_Back_Event, (o) => {
            
        });
    }

    void SetCountDown()
    {
        // Remaining seconds are the time limit minus the time elapsed since the recorded tick;
        // with a limit of 120, a tick at 100 and Time.time at 130, 90 seconds remain.
        var realValue = HKWonderfulActivityDataManager.GetInstance().ChouJiang_Time_Limit - (Time.time - HKWonderfulActivityDataManager.GetInstance().ChouJiang_Tick_Limit);

        // Fractions round up, so 0.2 seconds left still shows one second; zero or less shows
        // 00:00.
        var timeStr = realValue > 0 ? CommonTools.GetTimeStr_Dragon_Fly_Fly_1(Mathf.CeilToInt(realValue)) : "00:00";

        countDownLabel.text = string.Format("[{1}]Time left: [{2}]{0}[-][-]", timeStr, HKFontColorDefine.H_99ADE5, HKFontColorDefine.H_1ECD9B);
    }

    void OnBtnClick()
    {
        var clickBtn = UIButton.current;
        if (clickBtn == getBtn)
        {
            // This is a client-side check only; the draw request is sent when enough diamonds are
            // held.
            if (needDiamond > totalDiamond)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Insufficient diamond, unable to draw");
                return;
            }
            HKRequestManager.getInstance().reqXingYunChouJiangRandom();
        }
    }

	public override void OnOpen()
	{
        base.OnOpen();
        rewardUI.SetActive(false);
        selectSp.gameObject.SetActive(false);
        // Marks the draw as read and tells the parent window to refresh only this tab's red dot.
        HKWonderfulActivityDataManager.GetInstance().ChouJiang_Unread = false;
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Recharge_Wonderful_Activity_Progress_Update_Event, HKModuleDefine.moduleType.WA_XingYunChouJiang);

        timeLimitLabel.text = string.Format("[{2}]Event time: [{3}]{0} until {1}[-][-]", string.Format("{0:yyyy-MM-dd HH:mm:ss}", HKWonderfulActivityDataManager.GetInstance().ChouJiang_BeginTime), string.Format("{0:yyyy-MM-dd HH:mm:ss}", HKWonderfulActivityDataManager.GetInstance().ChouJiang_EndTime), HKFontColorDefine.H_99ADE5, HKFontColorDefine.H_1ECD9B);
        SetCountDown();
        SetRandomButtonState();
        InstallItems();
    }

    void InstallItems()
    {
        var index = HKWonderfulActivityDataManager.GetInstance().ChouJiang_Count;
        // Loads the next step's prizes and falls back to the current step when no next step
        // exists.
        var list = HKLotteryLuckyManager.GetInstance().GetStepData(index + 1);
        if (list == null)
            list = HKLotteryLuckyManager.GetInstance().GetStepData(index);
        needDiamond = 0;
        maxDiamond = 0;
        if (list.Count > 0)
        {
            // The first entry's cost is used as the price of the whole step.
            needDiamond = list[0].diamond_cost;
        }
        
        // Surplus slots get null data, and maxDiamond becomes the largest prize diamond in the
        // step.
        for (int i = 0; i < itemList.Count; i++)
        {
            if (i < list.Count)
            {
                itemList[i].SetData(list[i]);
                if (maxDiamond < list[i].diamond)
                {
                    maxDiamond = list[i].diamond;
                }
            }
            else
            {
                itemList[i].SetData(null);
            }
        }
        SetDiamonds();
    }

    void SetRandomButtonState()
    {
        var index = HKWonderfulActivityDataManager.GetInstance().ChouJiang_Count;
        var list = HKLotteryLuckyManager.GetInstance().GetStepData(index + 1);
        // A missing next step counts as zero, which hides the draw button and shows the disabled
        // sprite instead.
        var listCount = list != null ? list.Count : 0;

        getBtn.gameObject.SetActive(listCount > 0);

        // When a next step exists, the label shows its entry count minus the draws made; with 7
        // entries and a count of 2 it shows 5.
        countLabel.text = string.Format("[{1}]Left: [{2}]{0}[-][-]", listCount == 0 ? listCount :  list.Count - index, HKFontColorDefine.H_99ADE5, HKFontColorDefine.H_1ECD9B);
        disableSp.gameObject.SetActive(!getBtn.gameObject.activeSelf);
    }

    void SetDiamonds()
    {
        totalDiamond = HKSpriteManager.GetInstance().Hero.Data.GetAllDiamond();
        totalDiamondLabel.text = string.Format("[{1}]{0}[-]", totalDiamond, HKFontColorDefine.H_99ADE5);
        var index = HKWonderfulActivityDataManager.GetInstance().ChouJiang_Count;
        var list = HKLotteryLuckyManager.GetInstance().GetStepData(index + 1);

        // No next step means no price or top prize, so both labels show dashes.
        if (list == null)
        {
            needDiamondLabel.text = string.Format("[{1}]{0}[-]", "----", HKFontColorDefine.H_1ECD9B);
            maxDiamondLabel.text = string.Format("[{1}]{0}[-]", "----", HKFontColorDefine.H_E9E5B9);
        }
        else
        {
            needDiamondLabel.text = string.Format("[{1}]{0}[-]", needDiamond.ToString(), totalDiamond < needDiamond ? HKFontColorDefine.H_D53448 : HKFontColorDefine.H_1ECD9B);
            maxDiamondLabel.text = string.Format("[{1}]{0}[-]", maxDiamond.ToString(), HKFontColorDefine.H_E9E5B9);
        }
    }

    public void RandomEffect()
	{
		int beginValue = 0;
        var currIndex = 0;
        var index = HKWonderfulActivityDataManager.GetInstance().ChouJiang_Random_Index;
		// Ends after round_range full laps plus the target offset; with 7 items, 10 laps and index
		// 3, the value runs 0 to 73, and 73 % 7 lands on slot 3.
		int endValue = itemList.Count * round_range + index;
        selectSp.gameObject.SetActive(true);

        HKDebug.Log("抽奖Begin  (0-6)" + index,"g");
        int lastIndex = -1;
        value_tween = DOTween.To(() =>
        {
            return beginValue;
        }, x =>
        {
            // The integer tween value wraps onto a slot, and the sprite is moved only when the
            // slot changes, not on every tween update.
            currIndex = x % itemList.Count;
            if (currIndex == lastIndex)
                return;
            lastIndex = currIndex;
            var itemGo = itemList[currIndex];
            selectSp.transform.parent = itemGo.transform;
            selectSp.transform.localPosition = UnityEngine.Vector3.zero;
            selectSp.transform.localScale = UnityEngine.Vector3.one;

        }, endValue, duration).OnComplete(() => {
            HKDebug.Log("抽奖Over " + currIndex,"g");

            // The finish request goes out and the reward shown is the diamond amount of the slot
            // where the highlight stopped.
            HKRequestManager.getInstance().reqXingYunChouJiangRandomFinished();
            rewardDiamondLabel.text = itemList[currIndex].model.diamond + string.Empty;
            selectSp.gameObject.SetActive(false);
            rewardUI.SetActive(true);
        });
        // With the default OutSine the highlight moves fast at first and slows as it reaches the
        // final slot.
        value_tween.SetEase(method);
    }

    void OnRewardClose(GameObject go)
    {
        rewardUI.SetActive(false);
        // Reloading after the popup moves the items and costs on to the step that follows this
        // draw.
        InstallItems();
    }

    public override void OnClose()
    {
        base.OnClose();
        rewardUI.SetActive(false);
        // Kill(true) completes the tween before removing it, so an interrupted spin still runs its
        // OnComplete.
        value_tween.Kill(true);
    }
}
