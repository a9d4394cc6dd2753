/*
 * Drives a smelting window with two tabs: one uses five slots and the other three, and the middle
 * slot's data decides the reward list, gold costs and lock requirements. Clicking slots rebuilds
 * the right reward grid. Once every slot of the tab holds data, the rate buttons set a success
 * rate between a summed base and a table maximum, and each step above the base costs gold. The
 * smelt button sends slot ids, an optional locked reward and the rate, optionally after timed door
 * and particle effects. ShowLianzhiBack shows the result, and shared timer handles sequence and
 * cancel the effects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameCoreLib;
using UnityEngine;
using CatLib;

#region 熔炉
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.RongLuWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIRongLuWindow : HKUIWindowBase
{
    public UIButton backBtn;
    public HKTreaSureManager treasureManager;
    public UIGrid leftGrid;
    public GameObject leftClone;
    public GameObject suipianGo;        //碎片显示和隐藏
    public GameObject zhuangbeiGo;
    public UIGrid rightGrid;
    public GameObject rightClone;
    /// <summary>
    /// Slot items of the fragment tab; the rate controls unlock once five of them hold data, and
    /// the one flagged isMidPos is sent through MidPosInfo.id instead of the material id list.
    /// </summary>
    public List<HKRongLuPosItem> suipianPosList = new List<HKRongLuPosItem>();
    /// <summary>
    /// Slot items of the equipment tab; the rate controls unlock once three of them hold data.
    /// </summary>
    public List<HKRongLuPosItem> zhuangbeiPosList = new List<HKRongLuPosItem>();
    public UILabel chegngongLv;         //熔炼成功概率
    public UIButton minBtn;
    public UIButton jianBtn;
    public UIButton addBtn;
    public UIButton maxBtn;
    public UILabel nowGoldNum;
    public UIButton VipLockBtn;
    public UIButton UnLockBtn;
    public UILabel vipBtnLabel;      //VIP锁定按钮显示文本
    public UILabel vipNeed;
    public UIButton lianzhiBtn;
    public HKDarkTowerFloorRewardItem SucRewardItem;    //成功显示物品的item
    public GameObject failGO;
    public GameObject LianzhiGo;     //熔炼动画
    public GameObject leftDoor;
    public GameObject RightDoor;
    public GameObject leftDoor_1;
    public GameObject RightDoor_1;
    public GameObject ZheDangGo;     //遮挡
    public UISprite icon;
    public ParticleSystem lianzhiPar;
    public ParticleSystem successPar;
    public HKUIMenuItem suipianItem;
    public HKUIMenuItem zhuangbeiItem;
    public UIButton TiaoGuoBtn;    //跳过动画按钮
    public UISprite duihaoGo;      //选中图片
    public UISlider slider;
    public HKShowDescButton wenhaoBtn;
    /// <summary>
    /// 当前选中的Tab
    /// </summary>
    [HideInInspector]
    public HKUIMenuItem currentTab;
    /// <summary>
    /// Set false by InitLeft and true only when every slot of the current tab holds data; while
    /// false, the rate, lock and smelt buttons only show a tip.
    /// </summary>
    private bool isShowCGL = false;        //是否显示成功率
    /// <summary>
    /// Rate sent with the smelt request; written by BuyCoinRate and RefershSuccessRate.
    /// </summary>
    private int nowSuccessRate = 0;     //当前熔炉成功的百分比
    /// <summary>
    /// Base rate summed from the filled slots; steps above it cost gold and the minus button stops
    /// at it.
    /// </summary>
    private int minSuccessRate = 0;     //当前熔炉成功的最低百分比
    /// <summary>
    /// Read from the table for the middle slot's data on a slot click, and keeps its previous
    /// value, initially 0, until such a click.
    /// </summary>
    private int MaxSuccessRate = 0;     //当前熔炉成功的最高百分比
    /// <summary>
    /// Set on each middle-slot click by comparing the owned count of the lock item with the
    /// required count; VipLock checks it.
    /// </summary>
    private bool itemIsEnough;          //物品是否足够
    private int nowGoldOdd;             //当前提升消耗的金币
    /// <summary>
    /// Result of the last gold comparison in BuyCoinRate; the smelt button proceeds only while it
    /// is true.
    /// </summary>
    private bool GoldIsEnough;          //金币是否足够
    /// <summary>
    /// When true, the smelt request is sent at once and OpenDoor leaves the door objects untouched.
    /// </summary>
    private bool isTiaoguo = false;      //是否跳过动画
    /// <summary>
    /// True only after a successful VipLock; Unlock and tab switches reset it.
    /// </summary>
    private bool VipIsLock = false;      //是否锁定VIP按钮
    /// <summary>
    /// Reward kept by VipLock; sent with the smelt only while VipIsLock is also true, and cleared
    /// whenever the reward grid is rebuilt.
    /// </summary>
    public RewardItem LockReward;       //跳过动画和锁定奖励
    /// <summary>
    /// Set when a result is shown and cleared on the next tab switch, which then leaves the result
    /// visuals for the result timers to hide.
    /// </summary>
    private bool isJiesuan;              //是否处于结算展示
    /// <summary>
    /// 初始化
    /// </summary>
    private void Awake()
    {

        //1.设置HKUIWindowBase相关数据结构
        treasureManager.treasureDefineList.Clear();
        // The treasure bar is rebuilt with these three currencies before Refresh draws it.
        treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Gold);
        treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.fenzuan);
        treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);
        treasureManager.Refresh();

        // Both tabs are registered so tab selection can switch between the fragment and equipment
        // setups.
        AddTabButton(suipianItem);
        AddTabButton(zhuangbeiItem);

        //2. 添加点击事件
        EventDelegate.Add(backBtn.onClick, BtnClick);
        EventDelegate.Add(VipLockBtn.onClick, BtnClick);
        EventDelegate.Add(lianzhiBtn.onClick, BtnClick);
        EventDelegate.Add(TiaoGuoBtn.onClick, BtnClick);
        EventDelegate.Add(UnLockBtn.onClick, BtnClick);
        EventDelegate.Add(minBtn.onClick, ChengGonglvClick);
        EventDelegate.Add(maxBtn.onClick, ChengGonglvClick);
        EventDelegate.Add(jianBtn.onClick, ChengGonglvClick);
        EventDelegate.Add(addBtn.onClick, ChengGonglvClick);

        SetTitle(HKModuleDefine.moduleType.Ronglu);
    }
    /// <summary>
    /// 点击回调
    /// </summary>
    private void BtnClick()
    {
        // Back and skip work at any time; lock, unlock and smelt are reached only when the success
        // rate is showing.
        UIButton btn = UIButton.current;
        if (btn == backBtn)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RongLuWindow);
        }
        else if (btn == TiaoGuoBtn)
        {
            // The tick image mirrors the toggled skip state.
            isTiaoguo = !isTiaoguo;
            duihaoGo.gameObject.SetActive(isTiaoguo);
        }
        else
        {
            // Lock, unlock and smelt stay blocked until every slot of the current tab holds data.
            if (!isShowCGL)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.RongLuTip1);
            }
            else
            {
                if (btn == VipLockBtn)
                {
                    VipLock();
                }
                else if (btn == UnLockBtn)
                {
                    Unlock();
                }
                else if (btn == lianzhiBtn)
                {
                    // GoldIsEnough reflects the cost of the currently chosen rate as last computed
                    // by BuyCoinRate.
                    if (GoldIsEnough)
                    {
                        if (!isTiaoguo)
                        {
                            // Animated path: furnace, blocker and closed doors appear first, then
                            // chained timers run the slot effects after 0.5 s and send the request
                            // 3 s later, 3.5 s after the click.
                            LianzhiGo.SetActive(true);
                            ZheDangGo.SetActive(true);
                            leftDoor.SetActive(true);
                            RightDoor.SetActive(true);
                            // Any pending door timer is cancelled before DoorHandle is replaced,
                            // so only one door callback is alive at a time.
                            CloseDoorimer();
                            DoorHandle = new vp_Timer.Handle();
                            vp_Timer.In(0.5f, delegate ()
                            {
                                ZheDangGo.SetActive(true);
                                // Ids are collected when the timer fires, not on click; a slot
                                // click during the 0.5 s wait calls OpenDoor, which cancels this
                                // callback through the shared DoorHandle.
                                List<int> ids = new List<int>();
                                if (HKSingletonInst<HKRongLuManager>.GetInstance().nowType == HKRongLuDefine.RongLuType.SuiPian)
                                {
                                    foreach (HKRongLuPosItem item in suipianPosList)
                                    {
                                        HKRongLuPosItem posItemTeXiao = item.GetComponent<HKRongLuPosItem>();
                                        // Only data-holding slots other than the middle one become
                                        // material ids, while every slot plays its effect whether
                                        // filled or not.
                                        if (posItemTeXiao.isSetData && !posItemTeXiao.isMidPos)
                                        {
                                            ids.Add(posItemTeXiao.hasSetData.id);
                                        }
                                        item.ShowTeXiao();
                                    }
                                }
                                else if (HKSingletonInst<HKRongLuManager>.GetInstance().nowType == HKRongLuDefine.RongLuType.ZhuangBei)
                                {
                                    foreach (HKRongLuPosItem item in zhuangbeiPosList)
                                    {
                                        HKRongLuPosItem posItemTeXiao = item.GetComponent<HKRongLuPosItem>();
                                        if (posItemTeXiao.isSetData && !posItemTeXiao.isMidPos)
                                        {
                                            ids.Add(posItemTeXiao.hasSetData.id);
                                        }
                                        item.ShowTeXiao();
                                    }
                                }
                                // Furnace particles run through the 3 s delay and are stopped just
                                // before the request goes out.
                                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(lianzhiPar, true);
                                ClosePreTimer();
                                ParCloseHandle = new vp_Timer.Handle();
                                vp_Timer.In(3f, delegate ()
                                {
                                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(lianzhiPar, false);
                                    // A wanted reward is sent only when one is locked and the
                                    // lock is active; otherwise item id and count are sent as 0.
                                    if (LockReward != null && VipIsLock)
                                    {
                                        HKRequestManager.getInstance().RongLuSuiPianLianzhi
                                (
                                    (byte)HKSingletonInst<HKRongLuManager>.GetInstance().nowType,
                                    HKSingletonInst<HKRongLuManager>.GetInstance().MidPosInfo.id,
                                    ids,
                                    (int)LockReward.itemId,
                                    LockReward.num,
                                    nowSuccessRate
                                );
                                    }
                                    else
                                    {
                                        HKRequestManager.getInstance().RongLuSuiPianLianzhi
                                            (
                                            (byte)HKSingletonInst<HKRongLuManager>.GetInstance().nowType,
                                                HKSingletonInst<HKRongLuManager>.GetInstance().MidPosInfo.id,
                                                ids,
                                                0,
                                                0,
                                                nowSuccessRate
                                            );
                                    }
                                }, ParCloseHandle);
                            }, DoorHandle);
                        }
                        else
                        {
                            // Skip path: the same id collection and request as the animated path,
                            // but sent immediately and without slot effects or particles.
                            List<int> ids = new List<int>();
                            if (HKSingletonInst<HKRongLuManager>.GetInstance().nowType == HKRongLuDefine.RongLuType.SuiPian)
                            {
                                foreach (HKRongLuPosItem item in suipianPosList)
                                {
                                    HKRongLuPosItem posItemTeXiao = item.GetComponent<HKRongLuPosItem>();
                                    if (posItemTeXiao.isSetData && !posItemTeXiao.isMidPos)
                                    {
                                        ids.Add(posItemTeXiao.hasSetData.id);
                                    }
                                }
                            }
                            else if (HKSingletonInst<HKRongLuManager>.GetInstance().nowType == HKRongLuDefine.RongLuType.ZhuangBei)
                            {
                                foreach (HKRongLuPosItem item in zhuangbeiPosList)
                                {
                                    HKRongLuPosItem posItemTeXiao = item.GetComponent<HKRongLuPosItem>();
                                    if (posItemTeXiao.isSetData && !posItemTeXiao.isMidPos)
                                    {
                                        ids.Add(posItemTeXiao.hasSetData.id);
                                    }
                                }
                            }
                            if (LockReward != null && VipIsLock)
                            {
                                HKRequestManager.getInstance().RongLuSuiPianLianzhi
                            (
                                (byte)HKSingletonInst<HKRongLuManager>.GetInstance().nowType,
                                HKSingletonInst<HKRongLuManager>.GetInstance().MidPosInfo.id,
                                ids,
                                (int)LockReward.itemId,
                                LockReward.num,
                                nowSuccessRate
                            );
                            }
                            else
                            {
                                HKRequestManager.getInstance().RongLuSuiPianLianzhi
                                    (
                                        (byte)HKSingletonInst<HKRongLuManager>.GetInstance().nowType,
                                        HKSingletonInst<HKRongLuManager>.GetInstance().MidPosInfo.id,
                                        ids,
                                        0,
                                        0,
                                        nowSuccessRate
                                    );
                            }
                        }
                    }
                    else
                    {
                        // The gold needed for the chosen rate exceeds what the hero has.
                        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.RongLuTip7);
                    }

                }
            }
        }
    }
    /// <summary>
    /// 界面关闭
    /// </summary>
    public override void OnClose()
    {
        base.OnClose();
        // Cancelling all three handles keeps queued door, particle and result callbacks from
        // running after the window closes.
        CloseDoorimer();
        ClosePreTimer();
        CloseOpenDoorimer();
    }
    /// <summary>
    /// Each handle is cancelled and nulled by its Close method and replaced with a new one just
    /// before vp_Timer.In uses it.
    /// </summary>
    private vp_Timer.Handle ParCloseHandle = new vp_Timer.Handle();
    /// <summary>
    /// 粒子效果计时器
    /// </summary>
    void ClosePreTimer()
    {
        // The null check makes repeated calls harmless, since the handle is nulled once cancelled.
        if (ParCloseHandle != null)
        {
            ParCloseHandle.Cancel();
            ParCloseHandle = null;
        }
    }
    /// <summary>
    /// Shared by the smelt start delay and OpenDoor's hide delay, so starting either one cancels
    /// the other.
    /// </summary>
    private vp_Timer.Handle DoorHandle = new vp_Timer.Handle();
    /// <summary>
    /// 关闭
    /// </summary>
    void CloseDoorimer()
    {
        if (DoorHandle != null)
        {
            DoorHandle.Cancel();
            DoorHandle = null;
        }
    }
    /// <summary>
    /// Used by ShowLianzhiBack for the 2 s wait before OpenDoor.
    /// </summary>
    private vp_Timer.Handle OpenDoorHandle = new vp_Timer.Handle();
    /// <summary>
    /// 关闭
    /// </summary>
    void CloseOpenDoorimer()
    {
        if (OpenDoorHandle != null)
        {
            OpenDoorHandle.Cancel();
            OpenDoorHandle = null;
        }
    }
    /// <summary>
    /// 调成公共率按钮
    /// </summary>
    void ChengGonglvClick()
    {
        // Min and max jump straight to the bounds; plus and minus move one point and show a tip at
        // a bound. Example with base 40 and max 60: plus at 60 shows a tip, minus at 41 goes to
        // 40.
        UIButton btn = UIButton.current;
        if (!isShowCGL)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.RongLuTip1);
        }
        else
        {
            if (btn == minBtn)
            {
                BuyCoinRate(minSuccessRate);
            }
            else if (btn == maxBtn)
            {
                BuyCoinRate(MaxSuccessRate);
            }
            else if (btn == addBtn)
            {
                if (nowSuccessRate < MaxSuccessRate)
                {
                    BuyCoinRate(nowSuccessRate + 1);
                }
                else
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.RongLuTip8);
                }
            }
            else if (btn == jianBtn)
            {
                if (nowSuccessRate > minSuccessRate)
                {

                    BuyCoinRate(nowSuccessRate - 1);
                }
                else
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.RongLuTip9);
                }
            }
        }
    }
    /// <summary>
    /// Tab按钮点击
    /// </summary>
    /// <param name="_menuClickItem"></param>
    public override void OnTabButtonClick(HKUIMenuItem _menuClickItem)
    {
        // Resets the window for the new tab: selections, particles, lock state, slots, reward grid
        // and the rate display.
        base.OnTabButtonClick(_menuClickItem);

        if (currentTab != null)
            currentTab.ChangeSelected(false);

        currentTab = _menuClickItem;
        currentTab.ChangeSelected(true);

        // Clearing both selections means a lock needs a fresh right-side pick after switching.
        HKSingletonInst<HKRongLuManager>.GetInstance().SelectedLeftItem = null;
        HKSingletonInst<HKRongLuManager>.GetInstance().SelectedRightReward = null;
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(lianzhiPar, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(successPar, false);
        // During a result display these objects are left alone here and are hidden by the timers
        // started in ShowLianzhiBack.
        if (!isJiesuan)
        {
            SucRewardItem.gameObject.SetActive(false);
            failGO.SetActive(false);
            LianzhiGo.SetActive(false);
            leftDoor.SetActive(false);
            RightDoor.SetActive(false);
            leftDoor_1.SetActive(false);
            RightDoor_1.SetActive(false);
        }
        isJiesuan = false;
        VipLockBtn.gameObject.SetActive(true);
        UnLockBtn.gameObject.SetActive(false);
        // The Init call runs InitLeft, which clears isShowCGL, and then RefershSuccessRate, which
        // zeroes both rates.
        if (currentTab == suipianItem)
        {
            InitSuiPianPos();
        }
        else if (currentTab == zhuangbeiItem)
        {
            InitZhuangbeiPos();
        }
        rightGrid.gameObject.SetActive(false);
        // LockReward keeps its value, but with VipIsLock false the smelt request sends 0 for the
        // reward.
        VipIsLock = false;
        vipNeed.gameObject.SetActive(false);
        icon.gameObject.SetActive(false);
        // A zero rate gives zero gold cost and refreshes the gold label with the hero's current
        // gold.
        BuyCoinRate(0);
    }

    /// <summary>
    /// 设置红点
    /// </summary>
    void SetRedPoint()
    {
        // Both tab red dots are switched off here.
        suipianItem.ShowRed(false);
        zhuangbeiItem.ShowRed(false);
    }

    /// <summary>
    /// 界面打开时调用
    /// </summary>
    public override void OnOpen()
    {
        base.OnOpen();
        // The left selection is cleared before the first tab is selected, and the skip option is
        // reset on every open.
        HKSingletonInst<HKRongLuManager>.GetInstance().SelectedLeftItem = null;
        SelectTabByIndex(0);
        SetRedPoint();
        rightGrid.gameObject.SetActive(false);
        isTiaoguo = false;
        duihaoGo.gameObject.SetActive(false);
    }
    private List<GameObject> leftGos = new List<GameObject>();
    private List<GameObject> rightGos = new List<GameObject>();
    /// <summary>
    /// 初始化左侧珍惜
    /// </summary>
    /// <param name="type"></param>
    public void InitLeft(int type)
    {
        // Loads the table rows of the given type and lays them out in the left grid, padding with
        // blank cells.
        List<table_ronglu_model> _dataList = DataBaseManager<RongLuModelManager, table_ronglu_model>.GetInstance().GetDatasByType(type);
        // The numeric type is stored as the manager's current type, which RefershSuccessRate and
        // the smelt request branch on.
        HKSingletonInst<HKRongLuManager>.GetInstance().nowType = (HKRongLuDefine.RongLuType)(byte)type;
        if (_dataList.Count >= 0)
        {
            leftGos.Clear();
            HKSingletonInst<HKRongLuManager>.GetInstance().allLeftData.Clear();
            // Existing grid children are reused by GetNewItemObj, and any left over are
            // deactivated afterwards by UnActiveUnuseItem.
            List<GameObject> listObj = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(leftGrid.gameObject);
            // sLNum is the row count at four per row, rounded up. Example: 30 rows give 8 rows and
            // 32 cells, the last 2 blank; 25 rows give 28 cells; 10 rows give the minimum of 24
            // cells.
            int sLNum = ((_dataList.Count) % 4 != 0) ? ((_dataList.Count / 4) + 1) : ((_dataList.Count) / 4);
            int num = _dataList.Count > 24 ? sLNum * 4 : 24;
            for (int i = 0; i < num; i++)
            {
                GameObject go = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(listObj, leftGrid.gameObject, leftClone);
                leftGos.Add(go);
                HKRongLuLeftItem fightingBack1 = go.GetComponent<HKRongLuLeftItem>();
                if (i < _dataList.Count)
                {
                    // allLeftData is rebuilt keyed by row id, and InitRightRewardItem looks rows
                    // up in it.
                    HKSingletonInst<HKRongLuManager>.GetInstance().allLeftData.Add(_dataList[i].id, _dataList[i]);
                    // UseNum is reset to 0 for each listed row every time the grid is built.
                    _dataList[i].UseNum = 0;
                    fightingBack1.SetData(_dataList[i]);
                    fightingBack1.SetSelected(false);
                    UIEventListener.Get(go).onClick = onClickLeftItem;
                }
                else
                {
                    // Padding cells get SetInit and no click handler.
                    fightingBack1.SetInit();
                }
            }
            HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(listObj);
            leftGrid.Reposition();
        }
        // The rate display stays disabled until the slots are filled again.
        slider.value = 0;
        isShowCGL = false;
    }
    /// <summary>
    /// 左侧点击回调
    /// </summary>
    void onClickLeftItem(GameObject obj)
    {
        // Single selection: every left cell is deselected, then the clicked one is selected and
        // its data stored as the manager's SelectedLeftItem.
        if (leftGos.Count > 0)
        {
            foreach (GameObject itme in leftGos)
            {
                HKRongLuLeftItem fightingBack1 = itme.GetComponent<HKRongLuLeftItem>();
                fightingBack1.SetSelected(false);
            }
        }
        obj.GetComponent<HKRongLuLeftItem>().SetSelected(true);
        HKSingletonInst<HKRongLuManager>.GetInstance().SelectedLeftItem = obj.GetComponent<HKRongLuLeftItem>().nowData;
    }
    /// <summary>
    /// 初始化碎片界面的5个锁定参数
    /// </summary>
    public void InitSuiPianPos()
    {
        suipianGo.SetActive(true);
        // Help button description id for the fragment tab; the equipment tab sets its own.
        wenhaoBtn.descId = 6601;
        zhuangbeiGo.SetActive(false);
        if (suipianPosList.Count > 0)
        {
            for (int i = 0; i < suipianPosList.Count; i++)
            {
                // Each slot cancels its own timer and resets its icon, and the click handler is
                // reassigned, replacing any earlier one.
                suipianPosList[i].CloseDoorimer();
                suipianPosList[i].InitIcon();
                UIEventListener.Get(suipianPosList[i].gameObject).onClick = onClickSPPosItem;
            }
        }
        // Type 1 rows fill the left grid; RefershSuccessRate runs after InitLeft has cleared
        // isShowCGL, so it zeroes the rates.
        InitLeft(1);
        RefershSuccessRate();
    }
    /// <summary>
    /// 碎片熔炼点击回调
    /// </summary>
    /// <param name="obj"></param>
    private void onClickSPPosItem(GameObject obj)
    {
        // Selects the clicked slot, closes any result display, and, when it is the filled middle
        // slot, rebuilds rewards and lock requirements.
        foreach (HKRongLuPosItem item in suipianPosList)
        {
            HKRongLuPosItem posItem = item.GetComponent<HKRongLuPosItem>();
            posItem.SetSelected(false);
        }
        HKRongLuPosItem posItemMid = obj.GetComponent<HKRongLuPosItem>();
        posItemMid.SetSelected(true);
        // OpenDoor reuses DoorHandle, so a click here during the smelt's 0.5 s delay cancels that
        // pending step.
        HideSuccessAndFail();
        if (posItemMid.isMidPos && posItemMid.isSetData)
        {
            InitRightRewardItem(posItemMid.hasSetData.id);
            vipBtnLabel.text = string.Format(HKI18NDefine.RongLuTip3, posItemMid.hasSetData.vip_lock_level);
            // The owned count of the lock item is compared with vip_lock_item_num; the NGUI color
            // tag on vipNeed shows the outcome, and itemIsEnough keeps it for VipLock. Example:
            // needing 3 with 5 owned sets itemIsEnough true.
            int haveNum = CommonTools.GetHaveNum(HKSingletonInst<HKRongLuManager>.GetInstance().GetIconId(posItemMid.hasSetData.vip_lock_item_id));
            table_item_model itemModel = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(HKSingletonInst<HKRongLuManager>.GetInstance().GetIconId(posItemMid.hasSetData.vip_lock_item_id));
            string wordColor = string.Empty;
            if (posItemMid.hasSetData.vip_lock_item_num <= haveNum)
            {
                wordColor = "[1ecd9b]";
                itemIsEnough = true;
            }
            else
            {
                wordColor = "[d53448]";
                itemIsEnough = false;
            }
            vipNeed.gameObject.SetActive(true);
            icon.gameObject.SetActive(true);
            vipNeed.text = wordColor + posItemMid.hasSetData.vip_lock_item_num + "[-]";
            HKIconManager.SetImage(icon, HKAtlasDefine.ITEM_ICON_N, itemModel.icon);
            // The maximum rate is set only here, from the middle slot's data.
            MaxSuccessRate=DataBaseManager<RongLuModelManager, table_ronglu_model>.GetInstance().GetMaxChengGongLv(posItemMid.hasSetData);
        }
        // selectedNum counts every filled slot, the middle one included, so all five must hold
        // data; once set, isShowCGL stays true until InitLeft runs.
        int selectedNum = 0;
        foreach (HKRongLuPosItem item in suipianPosList)
        {
            HKRongLuPosItem posItem = item.GetComponent<HKRongLuPosItem>();
            if (posItem.isSetData)
            {
                selectedNum++;
            }
        }
        if (selectedNum == 5)
        {
            isShowCGL = true;
            RefershSuccessRate();
        }
    }
    /// <summary>
    /// 调成率
    /// </summary>
    /// <param name="rate">Rate.</param>
    void BuyCoinRate(int rate)
    {
        // Stores the rate, prices each step above the base and compares the total with the hero's
        // gold.
        nowSuccessRate = rate;
        chegngongLv.text = string.Format(HKI18NDefine.RongLuTip2, nowSuccessRate);
        int HaveCoin = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.gold;
        int needGold = 0;
        // At or below the base, or without middle-slot info, the cost stays 0.
        if (rate > minSuccessRate && HKSingletonInst<HKRongLuManager>.GetInstance().MidPosInfo!=null)
        {
            List<int> goldGongLvKeys= HKSingletonInst<HKRongLuManager>.GetInstance().MidPosInfo.GoldGongLv.Keys.ToList();
            int minKey=0;
            // One cost is added per step from minSuccessRate+1 through rate. Example: base 40 and
            // rate 43 add the GoldGongLv entries for steps 41, 42 and 43.
            for (int i = minSuccessRate+1; i < rate+1; i++)
            {
                for (int j = 0; j < goldGongLvKeys.Count; j++)
                {
                    // A step at or below the first key uses the first key's cost; otherwise keys
                    // are matched against the key before them, in the order Keys.ToList returns.
                    if (i <= goldGongLvKeys[0])
                    {
                        minKey = goldGongLvKeys[0];
                        break;
                    }
                    if (i <= goldGongLvKeys[j] && i > goldGongLvKeys[j - 1])
                    {
                        minKey = goldGongLvKeys[j];
                        break;
                    }
                }
                needGold += HKSingletonInst<HKRongLuManager>.GetInstance().MidPosInfo.GoldGongLv[minKey];
            }
        }
        string wordColor = string.Empty;
        if (HaveCoin >= needGold)
        {
            GoldIsEnough = true;
            wordColor = "[1ecd9b]";
        }
        else
        {
            GoldIsEnough = false;
            wordColor = "[d53448]";
        }
        // The label shows needed and owned gold inside an NGUI color tag closed by [-].
        nowGoldNum.text = wordColor + needGold + "/" + HaveCoin + "[-]";
    }
    /// <summary>
    /// 初始化右侧奖励Item
    /// </summary>
    public void InitRightRewardItem(int id)
    {
        // Unknown ids return before anything is cleared, leaving the current reward grid and
        // LockReward as they were.
        if (!HKSingletonInst<HKRongLuManager>.GetInstance().allLeftData.Keys.Contains(id))
        {
            return;
        }
        HKSingletonInst<HKRongLuManager>.GetInstance().SelectedRightReward = null;
        // A rebuilt reward list drops the locked reward and selection; VipIsLock keeps its value,
        // but the request sends 0 while LockReward is null.
        LockReward = null;
        table_ronglu_model data = HKSingletonInst<HKRongLuManager>.GetInstance().allLeftData[id];
        int occ = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
        // The reward list depends on the row's random_goods_id and the hero's occupation.
        List<HKWealRewardItemData> RewardList = DataBaseManager<HKRandomGoodsClientManager, table_random_goods_client>.GetInstance().GetRewardListByIdAndOcc_Ronglu(data.random_goods_id, occ);
        // With an empty list, the grid is left as it was.
        if (RewardList.Count > 0)
        {
            rightGrid.gameObject.SetActive(true);
            rightGos.Clear();
            List<GameObject> listObj = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(rightGrid.gameObject);
            for (int i = 0; i < RewardList.Count; i++)
            {
                GameObject go = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(listObj, rightGrid.gameObject, rightClone);
                if (go != null)
                {
                    rightGos.Add(go);
                }
                HKRongLuLeftItem fightingBack1 = go.GetComponent<HKRongLuLeftItem>();
                fightingBack1.SetSelected(false);
                fightingBack1.SetData(RewardList[i]);
                UIEventListener.Get(go).onClick = onClickRightItem;
            }
            HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(listObj);
            rightGrid.Reposition();
        }
    }
    /// <summary>
    /// 右侧点击回调
    /// </summary>
    void onClickRightItem(GameObject obj)
    {
        // Single selection over rightGos; the picked cell's itemID becomes SelectedRightReward,
        // which VipLock reads.
        if (rightGos.Count > 0)
        {
            foreach (GameObject itme in rightGos)
            {
                HKRongLuLeftItem fightingBack1 = itme.GetComponent<HKRongLuLeftItem>();
                fightingBack1.SetSelected(false);
            }
        }
        HKRongLuLeftItem fightingBack = obj.GetComponent<HKRongLuLeftItem>();
        fightingBack.SetSelected(true);
        HKSingletonInst<HKRongLuManager>.GetInstance().SelectedRightReward = fightingBack.itemID;
        // While a lock is active, only the locked item shows the unlock button; items are compared
        // by itemId.
        if (VipIsLock)
        {
            if (LockReward != null && LockReward.itemId == fightingBack.itemID.itemId)
            {
                VipLockBtn.gameObject.SetActive(false);
                UnLockBtn.gameObject.SetActive(true);
            }
            else
            {
                VipLockBtn.gameObject.SetActive(true);
                UnLockBtn.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// vip锁定
    /// </summary>
    void VipLock()
    {
        // Three checks in order, each with its own tip: VIP level against the middle slot's
        // vip_lock_level, then itemIsEnough from the last slot click, then a chosen reward.
        int vipLevel = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.VipLevel;
        if (HKSingletonInst<HKRongLuManager>.GetInstance().MidPosInfo.vip_lock_level <= vipLevel)
        {
            if (itemIsEnough)
            {
                if (HKSingletonInst<HKRongLuManager>.GetInstance().SelectedRightReward != null)
                {
                    VipIsLock = true;
                    // The lock keeps the selected reward object, which later supplies itemId and
                    // num to the request.
                    LockReward = HKSingletonInst<HKRongLuManager>.GetInstance().SelectedRightReward;
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.RongLuTip10);
                    VipLockBtn.gameObject.SetActive(false);
                    UnLockBtn.gameObject.SetActive(true);
                }
                else
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.RongLuTip6);
                }

            }
            else
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.RongLuTip5);
            }
        }
        else
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.RongLuTip4);
        }
    }
    /// <summary>
    /// 解锁
    /// </summary>
    void Unlock()
    {
        // Clears the lock and restores the lock button; the reward selection itself is kept.
        LockReward = null;
        VipIsLock = false;
        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.RongLuTip11);
        VipLockBtn.gameObject.SetActive(true);
        UnLockBtn.gameObject.SetActive(false);
    }
    /// <summary>
    /// 展示熔炉返回
    /// </summary>
    public void ShowLianzhiBack(bool isSuccess, RewardItem reward)
    {
        // Shows the failure object, or plays success particles with the reward, removes the
        // blocker and marks the result state, then calls OpenDoor after 2 s to hide it all.
        LianzhiGo.SetActive(true);
        if (!isSuccess)
        {
            failGO.SetActive(true);
        }
        else
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(successPar, true);
            SucRewardItem.SetData(reward);
            SucRewardItem.gameObject.SetActive(true);
        }
        ZheDangGo.SetActive(false);
        isJiesuan = true;
        // Any earlier result timer is cancelled so only the latest one reopens the doors.
        CloseOpenDoorimer();
        OpenDoorHandle = new vp_Timer.Handle();
        vp_Timer.In(2f, delegate ()
        {
            OpenDoor();
        }, OpenDoorHandle);
    }
    /// <summary>
    /// 隐藏成功和失败
    /// </summary>
    void HideSuccessAndFail()
    {
        // Hiding goes through the door sequence, including its 0.2 s delay.
        OpenDoor();
    }
    void OpenDoor()
    {
        // With skip on, the door objects are not swapped, since the skip path does not show them.
        if (!isTiaoguo)
        {
            leftDoor_1.SetActive(true);
            RightDoor_1.SetActive(true);
            leftDoor.SetActive(false);
            RightDoor.SetActive(false);
        }

        // Reuses DoorHandle, so this cancels a pending smelt start delay as well as an earlier
        // hide.
        CloseDoorimer();
        DoorHandle = new vp_Timer.Handle();
        // After 0.2 s every result and door object is hidden and the success particles stop.
        vp_Timer.In(0.2f, delegate ()
        {
            LianzhiGo.SetActive(false);
            failGO.SetActive(false);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(successPar, false);
            SucRewardItem.gameObject.SetActive(false);
            leftDoor_1.SetActive(false);
            RightDoor_1.SetActive(false);
        }, DoorHandle);
    }
    /// <summary>
    /// 初始化装备界面的5个锁定参数
    /// </summary>
    public void InitZhuangbeiPos()
    {
        suipianGo.SetActive(false);
        // Help button description id for the equipment tab; the rest mirrors the fragment setup
        // with type 2 rows.
        wenhaoBtn.descId = 6602;
        zhuangbeiGo.SetActive(true);
        if (zhuangbeiPosList.Count > 0)
        {
            for (int i = 0; i < zhuangbeiPosList.Count; i++)
            {
                zhuangbeiPosList[i].CloseDoorimer();
                zhuangbeiPosList[i].InitIcon();
                UIEventListener.Get(zhuangbeiPosList[i].gameObject).onClick = onClickZBPosItem;
            }
        }
        InitLeft(2);
        RefershSuccessRate();
    }
    /// <summary>
    /// 装备熔炼点击回调
    /// </summary>
    /// <param name="obj"></param>
    private void onClickZBPosItem(GameObject obj)
    {
        // Same flow as the fragment slot handler but over zhuangbeiPosList.
        foreach (HKRongLuPosItem item in zhuangbeiPosList)
        {
            HKRongLuPosItem posItem = item.GetComponent<HKRongLuPosItem>();
            posItem.SetSelected(false);
        }
        HKRongLuPosItem posItemMid = obj.GetComponent<HKRongLuPosItem>();
        posItemMid.SetSelected(true);
        HideSuccessAndFail();
        if (posItemMid.isMidPos && posItemMid.isSetData)
        {
            InitRightRewardItem(posItemMid.hasSetData.id);
            vipBtnLabel.text = string.Format(HKI18NDefine.RongLuTip3, posItemMid.hasSetData.vip_lock_level);
            int haveNum = CommonTools.GetHaveNum(HKSingletonInst<HKRongLuManager>.GetInstance().GetIconId(posItemMid.hasSetData.vip_lock_item_id));
            table_item_model itemModel = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(HKSingletonInst<HKRongLuManager>.GetInstance().GetIconId(posItemMid.hasSetData.vip_lock_item_id));
            string wordColor = string.Empty;
            if (posItemMid.hasSetData.vip_lock_item_num <= haveNum)
            {
                wordColor = "[1ecd9b]";
                itemIsEnough = true;
            }
            else
            {
                wordColor = "[d53448]";
                itemIsEnough = false;
            }
            vipNeed.gameObject.SetActive(true);
            icon.gameObject.SetActive(true);
            vipNeed.text = wordColor + posItemMid.hasSetData.vip_lock_item_num + "[-]";
            HKIconManager.SetImage(icon, HKAtlasDefine.ITEM_ICON_N, itemModel.icon);
            MaxSuccessRate =DataBaseManager<RongLuModelManager, table_ronglu_model>.GetInstance().GetMaxChengGongLv(posItemMid.hasSetData);
        }
        int selectedNum = 0;
        foreach (HKRongLuPosItem item in zhuangbeiPosList)
        {
            HKRongLuPosItem posItem = item.GetComponent<HKRongLuPosItem>();
            if (posItem.isSetData)
            {
                selectedNum++;
            }
        }
        // Three filled slots, the middle one included, enable the rate controls.
        if (selectedNum == 3)
        {
            isShowCGL = true;
            RefershSuccessRate();
        }
    }
    /// <summary>
    /// 刷新成功率
    /// </summary>
    void RefershSuccessRate()
    {
        // Without every slot filled, both rates drop to 0; the label below is still updated.
        if (!isShowCGL)
        {
            nowSuccessRate = 0;
            minSuccessRate = 0;
        }
        else
        {
            // Each slot adds its own rate for the middle slot's item_model_stage, and the sum
            // becomes both the base and the chosen rate. Example: slots adding 10, 10, 5, 5 and 0
            // give 30, which BuyCoinRate prices at 0 gold.
            int suipianAdd = 0;
            if (HKSingletonInst<HKRongLuManager>.GetInstance().nowType == HKRongLuDefine.RongLuType.SuiPian)
            {
                foreach (HKRongLuPosItem item in suipianPosList)
                {
                    HKRongLuPosItem posItemAdd = item.GetComponent<HKRongLuPosItem>();
                    suipianAdd += posItemAdd.GetThisPosAddRate(HKSingletonInst<HKRongLuManager>.GetInstance().MidPosInfo.item_model_stage);
                }
            }
            else if (HKSingletonInst<HKRongLuManager>.GetInstance().nowType == HKRongLuDefine.RongLuType.ZhuangBei)
            {
                foreach (HKRongLuPosItem item in zhuangbeiPosList)
                {
                    HKRongLuPosItem posItemAdd = item.GetComponent<HKRongLuPosItem>();
                    suipianAdd += posItemAdd.GetThisPosAddRate(HKSingletonInst<HKRongLuManager>.GetInstance().MidPosInfo.item_model_stage);
                }
            }
            minSuccessRate = suipianAdd;
            nowSuccessRate = suipianAdd;
            BuyCoinRate(nowSuccessRate);
        }
        // Written in both branches, so the cleared case also shows 0.
        chegngongLv.text = string.Format(HKI18NDefine.RongLuTip2, nowSuccessRate);
    }

}
#endregion
