/*
 * Runs the ladder window. On open it sets the currency bar, fills the player's own panel from
 * HKLadderDataManager, and requests the current ranking page and both reward data sets. Server
 * replies come back as dispatcher events registered in RegisterEvent, which redraw the list, base
 * info, reward panels or cooldown. The challenge countdown ticks once a second through
 * InvokeRepeating, reading values that SetCountDown copies, and stops at zero or on close. Fight
 * buttons on list items go through OnFightBtnClick, which checks cooldown and free fights before
 * ReadyFight compares combat power and picks a normal or quick fight request.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.LadderWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKLadderWindow : HKUIWindowBase, HKGuideCommpant
{
    //奖励
    public HKLadderRankingRewardUI rankingRewardUI;
    public HKLadderDailyRewardUI dailyRewardUI;
    public HKLadderScoreRewardUI scoreRewardUI;

    //战报
    public HKLadderBattleLogUI battleLogUI;

    //冷却时间
    public HKLadderClearTimeDialogUI clearTimeDialogUI;
    //购买挑战次数
    public HKLadderBuyCountDialogUI buyCountDialogUI;

    //溯源
    public HKTreaSureManager treaSureManagerWin;

    //主要UI
    public GameObject mainUI;
    //按钮组
    public UIPanel buttonPanel;
    public UIButton backBtn;
    public UIButton rankingListdBtn;
    public UIButton rankRewardBtn;
    public UIButton dailyRewardBtn;
    public UIButton logBtn;
    public UIButton mallBtn;
    //积分
    public UIButton fightCountBtn;
    //刷新按钮
    public UIButton refreshBtn;

    public UIButton preBtn;
    public UIButton nextBtn;

    public UISprite pagSp1;
    public UISprite pagSp2;
    public UISprite pagSp3;

    public UISprite currPageSp;

    public UISprite headIco;
    public UILabel myRankLabel;
    public UILabel maxRankLabel;
    public UILabel myGsLabel;

    public UILabel fightCountDownLabel;
    public UILabel freeFightCountLabel;
    public UILabel PaidFightCountLabel;


    public List<HKLadderItem> rankingList;

    [HideInInspector]
    public HKLadderItem currItem;


    /// <summary>
    /// SetCountDown copies count_down_tick and count_down from HKLadderDataManager.
    /// UpdateCountDownTime then measures elapsed Time.time from the tick, so the remaining time
    /// falls without the data manager changing.
    /// </summary>
    float count_down_tick = 0;

    int count_down = 0;

    /// <summary>
    /// Remaining seconds from the last tick, clamped at zero.
    /// </summary>
    private float now_time;





    //穿戴信息
    public List<UISprite> equipIconList;
    //缓存信息
    Dictionary<int, List<GameObject>> avatarCacheData = new Dictionary<int, List<GameObject>>();

    void Awake()
    {
        SetTitle(HKModuleDefine.moduleType.Ladder);
        EventDelegate.Add(backBtn.onClick, OnWinClose);
        EventDelegate.Add(refreshBtn.onClick, OnBtnClick);
        EventDelegate.Add(rankingListdBtn.onClick, OnBtnClick);
        EventDelegate.Add(rankRewardBtn.onClick, OnBtnClick);
        EventDelegate.Add(dailyRewardBtn.onClick, OnBtnClick);
        EventDelegate.Add(logBtn.onClick, OnBtnClick);
        EventDelegate.Add(mallBtn.onClick, OnBtnClick);
        EventDelegate.Add(fightCountBtn.onClick, OnBtnClick);


        EventDelegate.Add(preBtn.onClick, OnBtnClick);
        EventDelegate.Add(nextBtn.onClick, OnBtnClick);


        //初始化排行榜列表UI


        for (int i = 0; i < rankingList.Count; i++)
        {
            // Each list item calls back into OnFightBtnClick. All items start hidden until
            // RefreshData shows the ones that have data.
            rankingList[i].OnFightBtnClick = OnFightBtnClick;
            rankingList[i].gameObject.SetActive(false);
        }


        // These panels start hidden. They are shown only by button clicks or by server reply
        // events.
        rankingRewardUI.gameObject.SetActive(false);
        dailyRewardUI.gameObject.SetActive(false);
        scoreRewardUI.gameObject.SetActive(false);
        clearTimeDialogUI.gameObject.SetActive(false);
        buyCountDialogUI.gameObject.SetActive(false);
        battleLogUI.gameObject.SetActive(false);
    }
    void OnEnable()
    {
        // Registers with the guide manager on every enable, keyed by the full type name.
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, gameObject, GetType().FullName);
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        OnEvent(HKDispatcherEventDefine.Global_Ladder_Base_Info_Refresh_Event, (o) =>
        {
            SetBaseInfo();
        });
        OnEvent(HKDispatcherEventDefine.Global_Ladder_Rinking_List_Refresh_Event, (obj) =>
        {
            // A payload that is not a List<HKLadderVo> is ignored, and the current list stays on
            // screen.
            List<HKLadderVo> list = obj as List<HKLadderVo>;
            if (list == null)
            {
                return;
            }

            RefreshData(list);

        });

        OnEvent(HKDispatcherEventDefine.Global_Ladder_Score_Reward_Data_Back_Event, (obj) =>
        {
        });

        OnEvent(HKDispatcherEventDefine.Global_Ladder_Rinking_Reward_Data_Back_Event, (obj) =>
        {
        });

        OnEvent(HKDispatcherEventDefine.Global_Ladder_Clear_Time_Back_Event, (o) =>
        {
            SetCountDown();
        });

        OnEvent(HKDispatcherEventDefine.Global_Ladder_Fight_Log_Back_Event, (o) =>
        {
            // The battle log panel opens only when the fight log reply arrives, not when logBtn is
            // pressed.
            battleLogUI.gameObject.SetActive(true);
            battleLogUI.RefreshData();
        });

        OnEvent(HKDispatcherEventDefine.Global_Ladder_Quick_Fight_Back_Event, (o) =>
        {
            // A quick fight changes rank and fight counts. Base info is redrawn and the same page
            // is requested again before the win dialog opens.
            SetBaseInfo();
            HKRequestManager.getInstance().ReqLadderPlayerRanking((byte)HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().page);
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openoOneButtonDialogWindow(
                (obj) => { return; },
                "Congrats, you won!!",
                null
                );
        });

        OnEvent(HKDispatcherEventDefine.Global_Ladder_Score_Reward_Get_Back_Event, (o) =>
        {
            // The int payload is passed on only while the score reward panel is visible. The tip
            // dots are refreshed either way.
            if (scoreRewardUI.gameObject.activeInHierarchy)
            {
                scoreRewardUI.GetItemRewardBack((int)o);
            }
            CheckTip();
        });

        OnEvent(HKDispatcherEventDefine.Global_Ladder_Rinking_Reward_Get_Back_Event, (o) =>
        {
            if (rankingRewardUI.gameObject.activeInHierarchy)
            {
                rankingRewardUI.GetItemRewardBack((int)o);
            }
            CheckTip();
        });

        OnEvent(HKDispatcherEventDefine.Global_Ladder_Fight_Count_Update_Back_Event, (o) =>
        {
            SetBaseInfo();
        });

        OnEvent(HKDispatcherEventDefine.Global_Ladder_Fight_Battle_State_Change_Event, (o) =>
        {
            SetCountDown();
        });
    }
    public override void OnOpen()
    {
        HKSingletonMonoBehaviour<HKGuideMainCityHelper>.GetInstance().CanGuide();
        base.OnOpen();

        // The currency bar list is cleared and refilled on every open, so reopening does not add
        // duplicate entries.
        treaSureManagerWin.treasureDefineList.Clear();
        treaSureManagerWin.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.ladderFightCount);
        treaSureManagerWin.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Honor);
        treaSureManagerWin.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);

        SetBaseInfo();

        // The request uses the page stored in the data manager, so reopening shows the page viewed
        // last.
        HKRequestManager.getInstance().ReqLadderPlayerRanking((byte)HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().page);
        HKRequestManager.getInstance().ReqLadderRankingRewardData();
        HKRequestManager.getInstance().ReqLadderScoreRewardData();

        // StopAllCoroutines drops a DelayPlayBgMusic still pending from an earlier open. The
        // ladder music then starts after one second, and only if it isn't already playing.
        StopAllCoroutines();
        if (!HKAudio.IsPlaying("Sound_BGM_Loding_2"))
            StartCoroutine("DelayPlayBgMusic");
    }

    IEnumerator DelayPlayBgMusic()
    {
        yield return new WaitForSeconds(1f);
        HKAudio.PlayMusic("Sound_BGM_Loding_2", 1f);
    }

    public override void OnClose()
    {
        base.OnClose();
        StopAllCoroutines();
        // Stops the countdown ticks, which would otherwise keep running on the closed window.
        CancelInvoke("UpdateCountDownTime");

        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckLadderTips();

        // Main city music is restored only while the ladder track is still playing.
        if (HKAudio.IsPlaying("Sound_BGM_Loding_2"))
        {
            HKAudio.PlayMusic("Sound_BGM_MainCity", 1.0f);
        }
        DataBaseManager<HKJingJiChangDataManager, table_xianxue_rank_reward>
        .GetInstance().ResetJingjichangWinSingleItemRed(HKModuleDefine.moduleType.Ladder);
    }


    public void SetBaseInfo()
    {



        mainUI.gameObject.SetActive(true);
        // The head icon is chosen from the hero's occupation.
        HKIconManager.SetImage(headIco, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc
            (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation), false);

        // A rank of 0 shows as "--". For example, myRank 0 shows "--" and myRank 15 shows "15".
        // maxRank follows the same rule.
        myRankLabel.text = HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().myRank != 0 ?
            HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().myRank.ToString() : "--";

        maxRankLabel.text = HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().maxRank != 0 ?
            HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().maxRank.ToString() : "--";

        myGsLabel.text = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.power.ToString();


        // A negative free fight count shows as "0".
        freeFightCountLabel.text = HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().freeFightCount >= 0 ?
            HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().freeFightCount.ToString() : "0";

        // The paid count shown is the number held of item model 3811, as reported by
        // HKRoleItemManager.
        PaidFightCountLabel.text = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(3811).ToString();

        // Every event that calls SetBaseInfo also restarts the countdown and refreshes the
        // currency bar and tip dots.
        SetCountDown();
        treaSureManagerWin.Refresh();
        CheckTip();
    }

    public void CheckTip()
    {
        // fightCountBtn opens the score reward panel, so its dot follows the score reward tip.
        // rankRewardBtn follows the ranking reward tip.
        fightCountBtn.GetComponent<HKUIButton>().IsShowTips = HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().CheckScoreRewardTip();
        rankRewardBtn.GetComponent<HKUIButton>().IsShowTips = HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().CheckRankingRewardTip();
    }

    public void SetCountDown()
    {
        count_down_tick = HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().countDown_tick;
        count_down = HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().countDown;
        // Cancelling first keeps repeated calls from stacking several timers. The zero delay
        // updates the label at once.
        CancelInvoke("UpdateCountDownTime");
        InvokeRepeating("UpdateCountDownTime", 0, 1);
    }
    void UpdateCountDownTime()
    {
        // Example: count_down 60 and tick 100. At Time.time 130 this gives 30 seconds. At 170 it
        // gives -10, which is clamped to 0.
        now_time = count_down - (Time.time - count_down_tick);
        if (now_time < 0)
            now_time = 0;

        // Both branches write the same text. Only the colour changes: H_D53448 while battle is not
        // allowed, H_1ECD9B when it is.
        if (!HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().allowBattle)
            fightCountDownLabel.text = string.Format("[{1}]Challenge CD ends in: {0}[-]", CommonTools.GetResultStr((int)now_time),
                HKFontColorDefine.H_D53448);
        else
            fightCountDownLabel.text = string.Format("[{1}]Challenge CD ends in: {0}[-]",CommonTools.GetResultStr((int)now_time),
                HKFontColorDefine.H_1ECD9B);
        // Once the time reaches zero, the repeating call ends and the label stays at zero.
        if (now_time <= 0)
        {
            CancelInvoke("UpdateCountDownTime");
        }

    }

    public void RefreshData(List<HKLadderVo> dataList)
    {
        // Sorting by ascending ranking puts the lowest ranking value in the first slot, whatever
        // order the server sends.
        dataList = dataList.OrderBy<HKLadderVo, int>(l => l.ranking).ToList<HKLadderVo>();
        for (int i = 0; i < rankingList.Count; i++)
        {
            HKLadderItem item = rankingList[i];
            // Slots beyond the data are cleared with null and then hidden. For example, 10 slots
            // and 7 entries leave slots 7 to 9 hidden.
            if (i < dataList.Count)
            {
                item.gameObject.SetActive(true);
                item.SetData(dataList[i], avatarCacheData);
            }
            else
            {
                item.SetData(null, null);
                item.gameObject.SetActive(false);
            }
        }

        // The selection is dropped because the items now hold different entries.
        if (currItem != null)
        {
            currItem = null;
        }


        // Pages are treated as 1 to 3. Page 1 or lower hides preBtn and marks pagSp1. Page 3 or
        // higher hides nextBtn and marks pagSp3. Anything between shows both arrows and marks
        // pagSp2.
        if (HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().page <= 1)
        {
            preBtn.gameObject.SetActive(false);
            currPageSp.transform.localPosition = pagSp1.transform.localPosition;
        }
        else if (HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().page >= 3)
        {
            nextBtn.gameObject.SetActive(false);
            currPageSp.transform.localPosition = pagSp3.transform.localPosition;
        }
        else
        {
            nextBtn.gameObject.SetActive(true);
            preBtn.gameObject.SetActive(true);
            currPageSp.transform.localPosition = pagSp2.transform.localPosition;
        }
    }
    void OnItemClick(HKLadderItem _item)
    {
        // Empty items and the hero's own entry are never stored as the selection.
        if (_item.data == null)
            return;

        //在跳转窗口的时候，判断下自己是不是自己，不是自己才调整跳转界面
        if (_item.data.heroData.heroId == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id)
        {
            return;
        }

        currItem = _item;
    }

    public void OnWinClose()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.LadderWindow, true);
    }

    void OnFightBtnClick(HKLadderItem _item)
    {
        if (_item == null)
            return;

        // The checks run in order. Cooldown comes first and opens the clear time dialog. With no
        // free fights left, the buy dialog opens, and its callback continues into ReadyFight.
        // Otherwise the fight starts straight away.
        if (!HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().allowBattle)
        {
            clearTimeDialogUI.ShowUI();
            return;
        }
        if (HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().freeFightCount <= 0)
        {
            buyCountDialogUI.ShowUI(delegate() { ReadyFight(_item.data); });
            return;
        }
        ReadyFight(_item.data);
    }

    public void ReadyFight(HKLadderVo vo)
    {
        // While the ladder guide is active, the power check is skipped and a normal fight is
        // requested.
        if (HKSingletonMonoBehaviour<HKGuideMainCityHelper>.GetInstance().GuideTianTi())
        {
            HKRequestManager.getInstance().ReqLadderFight(vo.playerInfo.id, vo.robot);
            return;
        }
        float selfCp = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.power;
        float tarCp = (float)vo.playerInfo.power;
        // The first ratio divides by the target's power, the second by the hero's own. Example:
        // with 13000 against 10000, the ratio is 3000/10000 = 0.3, which is not above 0.3, so a
        // normal fight starts. With 14000 it is 0.4, and if 14000 is above tianti_quick_power the
        // skip dialog opens.
        float dis = selfCp - tarCp;
        if (dis > 0 && (dis / vo.playerInfo.power) > 0.3f)
        {
            if (selfCp > HKGameParam.tianti_quick_power)
            {
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow
                   ((_result, _obj) =>
                   {
                       // A true result sends a quick fight. A false result still sends a normal
                       // fight, so the player fights either way.
                       if (_result)
                       {
                           HKRequestManager.getInstance().ReqLadderQuickFight(vo.playerInfo.id, vo.robot);
                       }
                       else
                       {
                           HKRequestManager.getInstance().ReqLadderFight(vo.playerInfo.id, vo.robot);
                       }
                   },
                       "Your CP is 30% higher than the player Skip?", null, "Cancel",
                       "Skip", NGUIText.Alignment.Center, false, true, true);
            }
            else
            {
                HKRequestManager.getInstance().ReqLadderFight(vo.playerInfo.id, vo.robot);
            }
        }
        else if (dis < 0 && (Mathf.Abs(dis / selfCp) > 0.3f))
        {
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow
                   ((_result, _obj) =>
                   {
                       if (_result)
                       {
                           HKRequestManager.getInstance().ReqLadderFight(vo.playerInfo.id, vo.robot);
                       }
                       else
                       {
                           return;
                       }
                   },
                        "This player has a higher CP than you\tContinue to challenge?", null, "Cancel",
                        "Confirm", NGUIText.Alignment.Center, false, true, true);

        }
        else
        {
            HKRequestManager.getInstance().ReqLadderFight(vo.playerInfo.id, vo.robot);
        }
    }

    void OnBtnClick()
    {
        // One handler serves every button, telling them apart by UIButton.current.
        UIButton btn = UIButton.current;
        if (btn == rankRewardBtn)
        {
            rankingRewardUI.gameObject.SetActive(true);
            rankingRewardUI.SetData();
        }
        else if (btn == dailyRewardBtn)
        {
            dailyRewardUI.gameObject.SetActive(true);
            dailyRewardUI.SetData();
        }
        else if (btn == mallBtn)
        {
            CommonTools.OpenMall(HKMallDefine.MallType.Honor);
        }
        else if (btn == fightCountBtn)
        {
            scoreRewardUI.gameObject.SetActive(true);
            scoreRewardUI.SetData();
        }
        else if (btn == logBtn)
        {
            HKRequestManager.getInstance().ReqLadderFightLog();
        }
        else if (btn == refreshBtn)
        {
            HKRequestManager.getInstance().ReqLadderPlayerRanking((byte)HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().page);
        }
        else if (btn == preBtn)
        {
            // Prev and next request page minus or plus one, cast to byte. The list and arrows
            // change only when the ranking refresh event comes back.
            HKRequestManager.getInstance().ReqLadderPlayerRanking((byte)(HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().page - 1));
        }
        else if (btn == nextBtn)
        {
            HKRequestManager.getInstance().ReqLadderPlayerRanking((byte)(HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().page + 1));
        }
        else if (btn == rankingListdBtn)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Function unavailable", 0);
        }
    }


    //方法不方便合并，复制而成
    //获取jingjichang表单的奖品信息，然后填入对应职业的fashi的十个物品
    public void SetJingJiChangData(HKSpriteDefine.HKPlayerState _state, List<ShopItemModel> _list)
    {
        // Data for any occupation other than the hero's is ignored.
        if ((int)_state != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation)
        {
            return;
        }

        List<ShopItemModel> list = new List<ShopItemModel>(_list);
        // A copy is trimmed from the front, keeping the last equipIconList.Count entries. For
        // example, 12 items with 10 icons drop the first two. With fewer items than icons, the
        // method returns and nothing changes.
        while (list.Count > equipIconList.Count)
        {
            list.RemoveAt(0);
        }
        if (list == null || list.Count != equipIconList.Count)
        {
            return;
        }


        for (int i = 0; i < equipIconList.Count; i++)
        {
            ShopItemModel data = list[i];
            // Each icon object is renamed to its item id, alongside setting its image.
            equipIconList[i].name = data.item_id + "";
            HKIconManager.SetImage(equipIconList[i], HKAtlasDefine.ITEM_ICON_N, data.itemDataBase.icon,false);
            string itemQuality = HKItemDefine.GetQualityImage(data.itemDataBase.grade);
        }
    }

    public void GuideClear()
    {

    }

    public void GuideProgress(HKGuideBaseData _baseData)
    {
    }
}
