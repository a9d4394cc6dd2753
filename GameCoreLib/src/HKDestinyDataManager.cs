/*
 * Keeps client-side state for three draw altars: equip, wing and mercenary. Each altar has a
 * free-gold count, a gold cooldown, a diamond count, a diamond cooldown and the local time its
 * server values arrived. SetValue stores an update into the set its type code selects, then
 * refreshes an open HKDestinyWindow and starts one-second polling timers that raise a city tip
 * once a cooldown has passed. Draw requests go through GetFreeByType and GetExtractCoin, which
 * decide between a free draw, a confirmation dialog or a refusal; the server is contacted only
 * from the callback that HKDestinyWindow.OnChestOpen runs. GetExtractCoin and the
 * Verify*RecruitTips methods all write the shared DestinyPageNum, and the diamond prompt text
 * reads it afterwards.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using XLua;

public partial class HKDestinyDataManager : HKSingletonMonoBehaviour<HKDestinyDataManager>
{
    //祭坛免费次数
    public int goldFreeNum = -1;
    //祭坛冷却时间
    public long goldCDTime = -1;
    /// <summary>
    /// Arrival time of the unprefixed (装备祭坛) set. Every cooldown check passes it to
    /// CommonTools.GetLastSecond and compares the result with goldCDTime or diamondCDTime, so it
    /// has to be restamped whenever those values are replaced.
    /// </summary>
    public DateTime receiveDT;

    //祭坛钻石抽取免费物品次数
    public int diamondGoodEquipNum = -1;
    //祭坛钻石抽取冷却时间
    public long diamondCDTime = -1;
    

    /// <summary>
    /// Wing set (幻翼祭坛), filled by SetValue type 3 and mirroring the unprefixed fields. A value of
    /// -1 marks data not yet received, which GetLastCDTime and WVerifyRecruitTips test for.
    /// </summary>
    public int wgoldFreeNum = -1;
    public long wgoldCDTime = -1;
    public DateTime wreceiveDT;
    public int wdiamondGoodEquipNum = -1;
    public long wdiamondCDTime = -1;

    /// <summary>
    /// Mercenary set (佣兵祭坛), filled by SetValue type 1, with the same -1 meaning as the other two
    /// sets.
    /// </summary>
    public int mgoldFreeNum = -1;
    public long mgoldCDTime = -1;
    public DateTime mreceiveDT;
    public int mdiamondGoodEquipNum = -1;
    public long mdiamondCDTime = -1;

    /// <summary>
    /// Item ids whose held counts are read through CommonTools.GetHaveNum. In GetExtractCoin each
    /// held item lowers the number of diamond draws that must be paid for.
    /// </summary>
    public int DestinyItemId = 2501;
    public int WingItemId = 2503;
    public int MercenItemId = 2504;
    /// <summary>
    /// Held count of the current altar's item, overwritten by GetExtractCoin and by each
    /// Verify*RecruitTips method. RequestExtractForUseCoin reads it for the ten-draw prompt right
    /// after GetExtractCoin has refreshed it.
    /// </summary>
    int DestinyPageNum = 0;

    public HKCustomDefine.祭坛类型 jitanType;
    /// <summary>
    /// Resets only the unprefixed set: its cooldowns become 0 rather than -1, and receiveDT is
    /// kept. All three timers are cancelled so no tip fires from the cleared data, while the w and
    /// m fields keep their values until the next SetValue.
    /// </summary>
    public void ClearData()
    {
        goldFreeNum = -1;
        goldCDTime = 0;
        diamondGoodEquipNum = -1;
        diamondCDTime = 0;
        timer.Cancel();
        wtimer.Cancel();
        mtimer.Cancel();
    }

    /// <summary>
    /// Type 2 fills the unprefixed (装备祭坛) set, 3 the w (幻翼祭坛) set and 1 the m (佣兵祭坛) set. Any other
    /// type changes no field but still refreshes the window and re-runs the timer checks.
    /// </summary>
    public void SetValue(int type, int _goldFreeNum, long _goldCDTime, int _diamondGoodEquipNum, long _diamondCDTime)
    {
        if(type == 2)
        {
            goldFreeNum = _goldFreeNum;
            goldCDTime = _goldCDTime;
            diamondGoodEquipNum = _diamondGoodEquipNum;
            diamondCDTime = _diamondCDTime;

            // Stamps the arrival time together with the values, because every later cooldown
            // comparison is made relative to it.
            receiveDT = DateTime.Now;
        }
        else if(type == 3)
        {
            wgoldFreeNum = _goldFreeNum;
            wgoldCDTime = _goldCDTime;
            wdiamondGoodEquipNum = _diamondGoodEquipNum;
            wdiamondCDTime = _diamondCDTime;
            wreceiveDT = DateTime.Now;
        }
        else if(type == 1)
        {
            mgoldFreeNum = _goldFreeNum;
            mgoldCDTime = _goldCDTime;
            mdiamondGoodEquipNum = _diamondGoodEquipNum;
            mdiamondCDTime = _diamondCDTime;
            mreceiveDT = DateTime.Now;
        }

        // Only an open destiny window is updated, so it shows the new counts and cooldowns
        // immediately; a closed window is left alone.
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.DestinyWindow))
        {
            HKDestinyWindow desWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKDestinyWindow>(HKUIDefine.WindowType.DestinyWindow);
            if (null != desWin)
            {
                desWin.UpdateChestItem();
            }
        }
        // Starts polling for whichever altars now have a pending cooldown.
        GetTimeForRedPoint();
    }

    /// <summary>
    /// Redraws the chest items of an open destiny window without changing any stored value.
    /// </summary>
    public void RefershCoin()
    {
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.DestinyWindow))
        {
            HKDestinyWindow desWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKDestinyWindow>(HKUIDefine.WindowType.DestinyWindow);
            if (null != desWin)
            {
                desWin.UpdateChestItem();
            }
        }
    }

    /// <summary>
    /// &amp;&amp; binds tighter than ||, so each test reads as (free count &gt; 0 and gold CD &gt;
    /// 0) or diamond CD &gt; 0. For example, goldFreeNum 0, goldCDTime 600 and diamondCDTime 0
    /// start no timer. Each start stores a new handle in the field, and later Cancel calls act on
    /// that newest handle.
    /// </summary>
    public void GetTimeForRedPoint()
    {
        if(goldFreeNum > 0 && goldCDTime > 0 || diamondCDTime > 0)
        {
            timer = new vp_Timer.Handle();
            SetTimer();
        }

        if (mgoldFreeNum > 0 && mgoldCDTime > 0 || mdiamondCDTime > 0)
        {
            mtimer = new vp_Timer.Handle();
            SetMTimer();
        }

        if (wgoldFreeNum > 0 && wgoldCDTime > 0 || wdiamondCDTime > 0)
        {
            wtimer = new vp_Timer.Handle();
            SetWTimer();
        }
    }

    /// <summary>
    /// Handles that bind the scheduled callbacks to each altar. They start non-null so ClearData
    /// can call Cancel before any SetValue has run.
    /// </summary>
    vp_Timer.Handle timer = new vp_Timer.Handle();
    vp_Timer.Handle wtimer = new vp_Timer.Handle();
    vp_Timer.Handle mtimer = new vp_Timer.Handle();

    /// <summary>
    /// vp_Timer.In schedules the delegate one second ahead under timer, and the delegate
    /// reschedules itself until a condition holds, then shows the tip and cancels the handle. The
    /// gold test needs a free draw left and GetLastSecond(receiveDT) at or past goldCDTime. The
    /// diamond test needs only the cooldown, so with diamondCDTime 0 it passes on the first tick
    /// whenever GetLastSecond returns zero or more.
    /// </summary>
    void SetTimer()
    {
        vp_Timer.In(1f, delegate
        {
            if (CommonTools.GetLastSecond(receiveDT) - goldCDTime >= 0 && goldFreeNum > 0)
            {
                HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().DestinyShowTips();
                timer.Cancel();
            }
            else if(CommonTools.GetLastSecond(receiveDT) - diamondCDTime >= 0)
            {
                HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().DestinyShowTips();
                timer.Cancel();
            }
            else
            {
                SetTimer();
            }
        }, timer);
    }

    /// <summary>
    /// Same one-second polling as SetTimer, using the w set and ending with WingShowTips.
    /// </summary>
    void SetWTimer()
    {
        vp_Timer.In(1f, delegate
        {
            if (CommonTools.GetLastSecond(wreceiveDT) - wgoldCDTime >= 0 && wgoldFreeNum > 0)
            {
                HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().WingShowTips();
                wtimer.Cancel();
            }
            else if (CommonTools.GetLastSecond(wreceiveDT) - wdiamondCDTime >= 0)
            {
                HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().WingShowTips();
                wtimer.Cancel();
            }
            else
            {
                SetWTimer();
            }
        }, wtimer);
    }

    /// <summary>
    /// Same one-second polling as SetTimer, using the m set and ending with MercenRecruitShowTips.
    /// </summary>
    void SetMTimer()
    {
        vp_Timer.In(1f, delegate
        {
            if (CommonTools.GetLastSecond(mreceiveDT) - mgoldCDTime >= 0 && mgoldFreeNum > 0)
            {
                HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().MercenRecruitShowTips();
                mtimer.Cancel();
            }
            else if (CommonTools.GetLastSecond(mreceiveDT) - mdiamondCDTime >= 0)
            {
                HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().MercenRecruitShowTips();
                mtimer.Cancel();
            }
            else
            {
                SetMTimer();
            }
        }, mtimer);
    }

    /// <summary>
    /// 通过抽取类型判断是否允许进行免费操作
    /// </summary>
    public bool GetFreeByType(int _type, HKCustomDefine.祭坛类型 jitanType)
    {
        // A gold draw is free only when a free count above 0 remains and the gold cooldown is
        // reached. A diamond draw needs only its cooldown, so the diamond count plays no part
        // here. For example, diamondCDTime 300 with GetLastSecond 299 gives -1 (not free), while
        // 300 gives 0 (free). The VIP type, any other draw type and any unmatched altar fall
        // through to false.
        if (_type == HKDestinyDefine.lotteryGoldType)
        {
            switch (jitanType)
            {
                case HKCustomDefine.祭坛类型.装备祭坛:
                    return goldFreeNum > 0 && CommonTools.GetLastSecond(receiveDT) - goldCDTime >= 0;
                case HKCustomDefine.祭坛类型.幻翼祭坛:
                    return wgoldFreeNum > 0 && CommonTools.GetLastSecond(wreceiveDT) - wgoldCDTime >= 0;
                case HKCustomDefine.祭坛类型.佣兵祭坛:
                    return mgoldFreeNum > 0 && CommonTools.GetLastSecond(mreceiveDT) - mgoldCDTime >= 0;
            }
        }
        else if (_type == HKDestinyDefine.lotteryDiamondType)
        {
            switch (jitanType)
            {
                case HKCustomDefine.祭坛类型.装备祭坛:
                    return CommonTools.GetLastSecond(receiveDT) - diamondCDTime >= 0;
                case HKCustomDefine.祭坛类型.幻翼祭坛:
                    return CommonTools.GetLastSecond(wreceiveDT) - wdiamondCDTime >= 0;
                case HKCustomDefine.祭坛类型.佣兵祭坛:
                    return CommonTools.GetLastSecond(mreceiveDT) - mdiamondCDTime >= 0;
            }
        }
        return false;
    }

    /// <summary>
    /// 通过当前祭坛类型获取免费抽取次数
    /// </summary>
    public int GetGoldFreeNumByJiTanType(HKCustomDefine.祭坛类型 jitanType)
    {
        // Returns -1 for an altar outside the three cases, the same value the fields hold before
        // the first SetValue.
        int gNum = -1;
        switch (jitanType)
        {
            case HKCustomDefine.祭坛类型.装备祭坛:
                gNum = goldFreeNum;
                break;
            case HKCustomDefine.祭坛类型.幻翼祭坛:
                gNum = wgoldFreeNum;
                break;
            case HKCustomDefine.祭坛类型.佣兵祭坛:
                gNum = mgoldFreeNum;
                break;
        }
        return gNum;
    }

    /// <summary>
    /// 通过当前祭坛类型获取钻石抽取的次数
    /// </summary>
    public int GetDiamondNumByJiTanType(HKCustomDefine.祭坛类型 jitanType)
    {
        // Like the gold lookup, returns -1 for an unmatched altar or before any data has arrived.
        int dNum = -1;
        switch (jitanType)
        {
            case HKCustomDefine.祭坛类型.装备祭坛:
                dNum = diamondGoodEquipNum;
                break;
            case HKCustomDefine.祭坛类型.幻翼祭坛:
                dNum = wdiamondGoodEquipNum;
                break;
            case HKCustomDefine.祭坛类型.佣兵祭坛:
                dNum = mdiamondGoodEquipNum;
                break;
        }
        return dNum;
    }
    /// <summary>
    /// 获取剩余时间
    /// </summary>
    public long GetLastCDTime(HKCustomDefine.祭坛类型 jitanType,int _type)
    {
        // Returns the stored cooldown minus GetLastSecond of the matching arrival time. For
        // example, goldCDTime 300 with GetLastSecond returning 120 gives 180, and the result turns
        // negative once the cooldown has passed. Gold results require the free count to differ
        // from -1 and diamond results the diamond count, so unreceived data, other draw types and
        // unmatched altars give 0.
        if (_type == HKDestinyDefine.lotteryGoldType)
        {
            switch (jitanType)
            {
                case HKCustomDefine.祭坛类型.装备祭坛:
                    if (goldFreeNum != -1)
                        return goldCDTime - CommonTools.GetLastSecond(receiveDT);
                    break;
                case HKCustomDefine.祭坛类型.幻翼祭坛:
                    if (wgoldFreeNum != -1)
                        return wgoldCDTime - CommonTools.GetLastSecond(wreceiveDT);
                    break;
                case HKCustomDefine.祭坛类型.佣兵祭坛:
                    if (mgoldFreeNum != -1)
                        return mgoldCDTime - CommonTools.GetLastSecond(mreceiveDT);
                    break;
            }
        }
        else if (_type == HKDestinyDefine.lotteryDiamondType)
        {
            switch (jitanType)
            {
                case HKCustomDefine.祭坛类型.装备祭坛:
                    if (diamondGoodEquipNum != -1)
                        return diamondCDTime - CommonTools.GetLastSecond(receiveDT);
                    break;
                case HKCustomDefine.祭坛类型.幻翼祭坛:
                    if (wdiamondGoodEquipNum != -1)
                        return wdiamondCDTime - CommonTools.GetLastSecond(wreceiveDT);
                    break;
                case HKCustomDefine.祭坛类型.佣兵祭坛:
                    if (mdiamondGoodEquipNum != -1)
                        return mdiamondCDTime - CommonTools.GetLastSecond(mreceiveDT);
                    break;
            }
        }
        return 0;
    }

    /// <summary>
    /// 请求抽取一次装备
    /// </summary>
    public void RequestDestinyOne(HKCustomDefine.祭坛类型 _jitanType,int _type)
    {
        // A free draw plays the chest animation and sends the request from its callback: code 1
        // for gold and 3 otherwise, since diamond is the only other type GetFreeByType can accept.
        // Nothing is sent while the destiny window is closed.
        if (GetFreeByType(_type, _jitanType) == true)
        {
            //播放抽卡动画
            if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.DestinyWindow))
            {
                HKDestinyWindow des = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKDestinyWindow>(HKUIDefine.WindowType.DestinyWindow);
                if (null != des)
                {
                    des.OnChestOpen(_type, delegate {
                        if(_type == HKDestinyDefine.lotteryGoldType)
                            HKRequestManager.getInstance().JitanChouquFanhui((byte)_jitanType, 1);
                        else
                            HKRequestManager.getInstance().JitanChouquFanhui((byte)_jitanType, 3);
                    });
                }
            }
        }
        else
        {
            // A draw that isn't free goes through the currency checks with _one set.
            RequestExtractForUseCoin(_jitanType, _type, true);
        }
    }

    /// <summary>
    /// 请求抽取十次装备
    /// </summary>
    public void RequestDestinyTen(HKCustomDefine.祭坛类型 _jitanType, int _type)
    {   
        // Ten draws are never free here and always take the currency path.
        RequestExtractForUseCoin(_jitanType, _type, false);
    }

    /// <summary>
    /// 请求抽取消耗货币
    /// </summary>
    public void RequestExtractForUseCoin(HKCustomDefine.祭坛类型 _jitanType, int _type , bool _one)
    {
        // The server codes sent from the OnChestOpen callbacks below are 1 for a single gold draw,
        // 2 for ten gold, 3 for a single diamond draw, 4 for ten diamond and 5 for VIP.
        int currCoinNum = 0;
        // The cost must be computed before the tip is built, because for diamond draws this call
        // refreshes DestinyPageNum. The ten-draw tip then shows 10 - DestinyPageNum, so 3 held
        // items give "7 coupon(s)".
        int useNum = GetExtractCoin(_type,_one, _jitanType);
        string tip = string.Empty;
        HKTreaSureDefine.TreaSureType coinType = HKTreaSureDefine.TreaSureType.Gold;

        if (_type == HKDestinyDefine.lotteryGoldType)
        {
            // Gold-type draws are checked against BindDiamond, the balance the prompt text calls
            // Ruby.
            currCoinNum = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.BindDiamond;
            coinType = HKTreaSureDefine.TreaSureType.Gold;
            tip = string.Format("Spend {0} Ruby to purchase {1} time(s) and draw?", CommonTools.ItemValueFormat(useNum), _one ? 1 : 10);
        }
        else if(_type == HKDestinyDefine.lotteryDiamondType)
        {
            currCoinNum = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.Diamond;
            coinType = HKTreaSureDefine.TreaSureType.Diamond;

            tip = string.Format("Spend {0} Diamond to purchase {1} coupon(s) and draw?", CommonTools.ItemValueFormat(useNum), _one ? 1 : 10-DestinyPageNum);
        }
        else if(_type == HKDestinyDefine.lotteryVIPType)
        {
            // Below the VIP level threshold a message is shown and the method returns without any
            // request.
            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.VipLevel < HKGameParam.destinyVipLevel)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("VIP{0} can purchase", HKGameParam.destinyVipLevel), 0);
                return;
            }
            currCoinNum = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.Diamond;
            coinType = HKTreaSureDefine.TreaSureType.Diamond;
            tip = string.Format("Spend {0} Diamond to purchase {1} coupon(s) and draw?", CommonTools.ItemValueFormat(useNum), 1);
        }

        // A gold draw stops here with a message when the balance is short. Otherwise it goes
        // straight to the animation, with no confirmation dialog.
        if (_type == HKDestinyDefine.lotteryGoldType && currCoinNum< useNum)
        {
            if (_type == HKDestinyDefine.lotteryGoldType)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Insufficient Ruby"), 0);
            }
            return;
        }
        else if (_type == HKDestinyDefine.lotteryGoldType)
        {
            if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.DestinyWindow))
            {
                HKDestinyWindow des = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKDestinyWindow>(HKUIDefine.WindowType.DestinyWindow);
                if (null != des)
                {
                    des.OnChestOpen(_type, delegate
                    {
                        if(_one)
                            HKRequestManager.getInstance().JitanChouquFanhui((byte)_jitanType, 1);
                        else
                            HKRequestManager.getInstance().JitanChouquFanhui((byte)_jitanType, 2);
                    }
                    );
                }
                //进入抽取的协议
            }
        }
        else if (_type == HKDestinyDefine.lotteryDiamondType)
        {
            // When enough items are held the cost is 0, so the dialog is skipped and the draw is
            // sent directly.
            if(useNum<=0)
            {
                if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.DestinyWindow))
                {
                    HKDestinyWindow des = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKDestinyWindow>(HKUIDefine.WindowType.DestinyWindow);
                    if (null != des)
                    {
                        des.OnChestOpen(_type, delegate
                        {
                            if (_one)
                                HKRequestManager.getInstance().JitanChouquFanhui((byte)_jitanType, 3);
                            else
                                HKRequestManager.getInstance().JitanChouquFanhui((byte)_jitanType, 4);
                        }
                        );
                    }
                }
            }
            else
            {
                // Otherwise the player confirms the prompt first. The balance read before the
                // dialog opened is compared only after confirmation, and a shortfall opens a
                // second dialog that can lead to the recharge window.
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(delegate (bool i, System.Object j)
                {
                    if (i == true)
                    {
                        if (currCoinNum < useNum)
                        {
                            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(delegate (bool x, System.Object r)
                            {
                                if (x == true)
                                {
                                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RechargeWindow);
                                }

                            }, "Insufficient diamond, top up now");
                        }
                        else
                        {
                            if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.DestinyWindow))
                            {
                                HKDestinyWindow des = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKDestinyWindow>(HKUIDefine.WindowType.DestinyWindow);
                                if (null != des)
                                {
                                    des.OnChestOpen(_type, delegate
                                    {
                                        if (_one)
                                            HKRequestManager.getInstance().JitanChouquFanhui((byte)_jitanType, 3);
                                        else
                                            HKRequestManager.getInstance().JitanChouquFanhui((byte)_jitanType, 4);
                                    }
                                    );
                                }
                            }
                        }
                    }

                }, tip);
            }
        }
        else if(_type == HKDestinyDefine.lotteryVIPType)
        {
            // VIP draws always ask for confirmation and do not compare the balance with the cost
            // at this point.
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(delegate (bool i, System.Object j)
            {
                if (i == true)
                {
                    if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.DestinyWindow))
                    {
                        HKDestinyWindow des = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKDestinyWindow>(HKUIDefine.WindowType.DestinyWindow);
                        if (null != des)
                        {
                            des.OnChestOpen(_type, delegate
                            {
                                HKRequestManager.getInstance().JitanChouquFanhui((byte)_jitanType, 5);
                            }
                            );
                        }
                    }
                }

            }, tip);
        }
    }

    /// <summary>
    /// 通过抽取类型得到花费的货币类型
    /// </summary>
    public HKTreaSureDefine.TreaSureType GetExtractIconType(int _type)
    {
        // Only the gold draw type maps to Gold; diamond, VIP and any unknown type all map to
        // Diamond.
        if(_type== HKDestinyDefine.lotteryGoldType)
        {
            return HKTreaSureDefine.TreaSureType.Gold;
        }
        else
        {
            return HKTreaSureDefine.TreaSureType.Diamond;
        }
    }

    /// <summary>
    /// 通过抽取类型得到花费的货币多少
    /// </summary>
    public int GetExtractCoin(int _type,bool _one,HKCustomDefine.祭坛类型 _jitanType)
    {
        // The current VIP row supplies the per-altar gold reductions and the VIP draw discount.
        table_vip vipData = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().HeroModel;
        if (_type == HKDestinyDefine.lotteryGoldType)
        {
            float gold=0;
            switch (_jitanType)
            {
                case HKCustomDefine.祭坛类型.装备祭坛:
                    gold = HKGameParam.destinyGoldNum * 10 * (1 - vipData.lottery_gold_reduce_percent_equip);
                    break;
                case HKCustomDefine.祭坛类型.幻翼祭坛:
                    gold = HKGameParam.destinyGoldNum * 10 * (1 - vipData.lottery_gold_reduce_percent_wing);
                    break;
                case HKCustomDefine.祭坛类型.佣兵祭坛:
                    gold = HKGameParam.destinyGoldNum * 10 * (1 - vipData.lottery_gold_reduce_percent_mercen);
                    break;
            }
            // The VIP reduction applies only to the ten-draw price; a single gold draw always
            // costs destinyGoldNum. For example, destinyGoldNum 100 with a reduction of 0.2 gives
            // 100 for one draw and 100*10*0.8 = 800 for ten, and the int cast drops any fraction.
            // An unmatched altar leaves the ten-draw price at 0.
            return _one ? (int)HKGameParam.destinyGoldNum : (int)gold;
        }
        else if(_type== HKDestinyDefine.lotteryDiamondType)
        {
            // Refreshes the shared held count for the chosen altar; an unmatched altar keeps the
            // previous value.
            switch (_jitanType)
            {
                case HKCustomDefine.祭坛类型.装备祭坛:
                    DestinyPageNum = CommonTools.GetHaveNum(DestinyItemId);
                    break;
                case HKCustomDefine.祭坛类型.幻翼祭坛:
                    DestinyPageNum = CommonTools.GetHaveNum(WingItemId);
                    break;
                case HKCustomDefine.祭坛类型.佣兵祭坛:
                    DestinyPageNum = CommonTools.GetHaveNum(MercenItemId);
                    break;
            }

            float diamond = 0;
            if (_one)
            {
                // A single diamond draw costs nothing while at least one item is held.
                if (DestinyPageNum >= 1)
                {
                    diamond = 0;
                }
                else
                {
                    diamond = HKGameParam.destinyDiamondNum;
                }
            }
            else
            {
                if (DestinyPageNum >= 10)
                {
                    diamond = 0;
                }
                else
                {
                    // Only the draws not covered by held items are paid, at 0.9 of the price. For
                    // example, destinyDiamondNum 100 with 3 held items gives 100*7*0.9 = 630.
                    diamond = HKGameParam.destinyDiamondNum * (10 - DestinyPageNum)*0.9f;
                }
            }
            
            return (int)diamond;
        }
        else if (_type == HKDestinyDefine.lotteryVIPType)
        {
            // The VIP price is destinyVIPNum reduced by the lottery_v8_discount share, truncated
            // by the int cast.
            float diamond = HKGameParam.destinyVIPNum * (1 - vipData.lottery_v8_discount);
            return (int)diamond;
        }
        // Unknown draw types cost 0.
        return 0;
    }

    /// <summary>
    /// 开箱子返回显示抽取物品
    /// </summary>
    public void DestinyBack(int _type, List<RewardItem> _list)
    {
        // Results that arrive while the destiny window is closed are not shown.
        if (false == HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.DestinyWindow))
            return;
        HKDestinyWindow des = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKDestinyWindow>(HKUIDefine.WindowType.DestinyWindow);
        if (null == des)
            return;

        des.OnOpenDestinyBack(_type, _list);
    }


    /// <summary>
    /// Returns true when a free gold draw is ready, when the diamond cooldown has passed with the
    /// DestinyForDiamond module open, or when DestinyItemId items are held with that module open.
    /// The -1 checks stop unreceived values from counting, and the held count overwrites the shared
    /// DestinyPageNum.
    /// </summary>
    public bool VerifyRecruitTips()
    {
        DestinyPageNum = CommonTools.GetHaveNum(DestinyItemId);
        if (goldFreeNum > 0 && CommonTools.GetLastSecond(receiveDT) - goldCDTime >= 0 && goldCDTime !=-1)
        {
            return true;
        }
        if (diamondCDTime != -1 && CommonTools.GetLastSecond(receiveDT) - diamondCDTime >= 0 && HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.DestinyForDiamond))
        {
            return true;
        }
        //存在碎片数量并且模块已开启的时候
        if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.DestinyForDiamond) && DestinyPageNum > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Applies the same three checks to the m set, gated on the GodZhaoMu module and MercenItemId.
    /// </summary>
    public bool MVerifyRecruitTips()
    {
        DestinyPageNum = CommonTools.GetHaveNum(MercenItemId);
        if (mgoldFreeNum > 0 && CommonTools.GetLastSecond(mreceiveDT) - mgoldCDTime >= 0 && mgoldCDTime != -1)
        {
            return true;
        }
        if (mdiamondCDTime != -1 && CommonTools.GetLastSecond(mreceiveDT) - mdiamondCDTime >= 0 && HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.GodZhaoMu))
        {
            return true;
        }
        //存在碎片数量并且模块已开启的时候
        if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.GodZhaoMu) && DestinyPageNum > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Applies the same three checks to the w set, gated on the WingForDiamond module and
    /// WingItemId.
    /// </summary>
    public bool WVerifyRecruitTips()
    {
        DestinyPageNum = CommonTools.GetHaveNum(WingItemId);
        if (wgoldFreeNum > 0 && CommonTools.GetLastSecond(wreceiveDT) - wgoldCDTime >= 0 && wgoldCDTime != -1)
        {
            return true;
        }
        if (wdiamondCDTime != -1 && CommonTools.GetLastSecond(wreceiveDT) - wdiamondCDTime >= 0 && HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.WingForDiamond))
        {
            return true;
        }
        //存在碎片数量并且模块已开启的时候
        if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.WingForDiamond) && DestinyPageNum > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 根据ID获取佣兵挑选界面数据
    /// </summary>
    public EquipLotteryModel GerMercenLotteryByID(RewardItem reward)
    {
        // Looks up the mercenary lottery row by the reward's item id, then the item row it points
        // to. The id, count, show flag and both rows are copied into a new model.
        EquipLotteryModel model = new EquipLotteryModel();

        table_mercen_lottery mercenLotteryData = DataBaseManager<HKMercenLotteryManager, table_mercen_lottery>.GetInstance().GetDataByItemId(reward.itemId);
        table_item_model itemData = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(mercenLotteryData.item_model_id);

        model.itemId = mercenLotteryData.item_model_id;
        model.itemNum = mercenLotteryData.item_model_num;
        model._mercenData = mercenLotteryData;
        model.itemDataBase = itemData;
        model.is_show = mercenLotteryData.is_show;
        return model;
    }

    /// <summary>
    /// 根据ID获取幻翼挑选界面数据
    /// </summary>
    public EquipLotteryModel GerWingLotteryByID(RewardItem reward)
    {
        // Looks up the wing lottery row by the reward's item id, then its item row, copying
        // item_id, item_num, is_show and the row into WingData.
        EquipLotteryModel model = new EquipLotteryModel();

        table_wing_lottery wingLotteryData = DataBaseManager<HKWingLotteryManager, table_wing_lottery>.GetInstance().GetDataByItemId(reward.itemId);
        table_item_model itemData = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(wingLotteryData.item_id);


        model.WingData = wingLotteryData;
        model.itemDataBase = itemData;
        model.itemId = wingLotteryData.item_id;
        model.itemNum = wingLotteryData.item_num;
        model.is_show = wingLotteryData.is_show;
        return model;
    }

    #region 界面表现
    /// <summary>
    /// 重新刷新祭坛界面
    /// </summary>
    public void RefershParentWindow()
    {
        // Nothing is refreshed while the altar window is closed.
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.AltarWindow)) return;
        HKUIAltarWindow altarWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.AltarWindow).GetComponent<HKUIAltarWindow>();
        if (altarWindow != null) {
            altarWindow.RefershData();
        }
    }
    /// <summary>
    /// 打开宝箱打开界面
    /// </summary>
    public void OpenBoxOpenUI(int type) {
        // The window is opened before GetWindow is called so the lookup finds it. Type 1 shows the
        // gold variant, and any other type calls Open.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.DestinyBoxOpenWindow);
        HKDestinyBoxOpenUI boxOpenWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.DestinyBoxOpenWindow).GetComponent<HKDestinyBoxOpenUI>();
        if (boxOpenWindow != null) {
            if (type == 1) {
                boxOpenWindow.ShowGold();
            }
            else {
                boxOpenWindow.Open();
            }
        }
    }


    /// <summary>
    /// 打开单次抽取物品界面
    /// </summary>
    public void OpenItemOneDetailUI(RewardItem _item,int _type) {
        // The window is opened first so GetWindow can return it, and then it is filled with the
        // single reward and draw type.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.DestinyItemDetailWindow);
        HKDestinyItemDetail DestinyItemDetailWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.DestinyItemDetailWindow).GetComponent<HKDestinyItemDetail>();
        if (DestinyItemDetailWin != null) {
            DestinyItemDetailWin.OpenUI(_item,_type);
        }
    }

    /// <summary>
    /// 打开十次抽取物品界面
    /// </summary>
    public void OpenItemTenDetailUI(List<RewardItem> _list,int _type) {
        // Same open-then-fetch order, filling the ten-draw window with the reward list.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.DestinyItemTenDetailWindow);
        HKDestinyTenDetail DestinyItemDetailWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.DestinyItemTenDetailWindow).GetComponent<HKDestinyTenDetail>();
        if (DestinyItemDetailWin != null) {
            DestinyItemDetailWin.OpenUI(_list,_type);
        }
    }


    /// <summary>
    /// 打开物品模型的显示--祭坛
    /// </summary>
    public void OpenModelShowUI(HKCustomDefine.祭坛类型 _jitanType, HKDestinyItem _item, System.Action _action,bool showTitle=true) {
        // The shared show window serves three layouts; this one fills ShowUI with the altar type,
        // the item, the callback and the title flag.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.DestinyShowWindow);
        HKDestinyShowModuleUIWindow ShowWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.DestinyShowWindow).GetComponent<HKDestinyShowModuleUIWindow>();
        if (ShowWindow != null) {
            ShowWindow.ShowUI.SetData(_jitanType,_item,_action,showTitle);
        }
    }


    /// <summary>
    /// 打开物品模型的显示--挑选物品界面
    /// </summary>
    public void OpenPieceModelShowUI(table_item_model _item, Action _action) {
        // Fills the pieceDetail part of the same show window with the item row and callback.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.DestinyShowWindow);
        HKDestinyShowModuleUIWindow ShowWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.DestinyShowWindow).GetComponent<HKDestinyShowModuleUIWindow>();
        if (ShowWindow != null) {
            ShowWindow.pieceDetail.SetData(_item,_action);
        }
    }

    /// <summary>
    /// 打开物品模型的显示
    /// </summary>
    public void OpenZuoqiModelShowUI(table_item_model data,table_equip_lottery lotteryData) {
        // Fills the pieceUi part of the show window with the item row and its equip lottery row.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.DestinyShowWindow);
        HKDestinyShowModuleUIWindow ShowWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.DestinyShowWindow).GetComponent<HKDestinyShowModuleUIWindow>();
        if (ShowWindow != null) {
            ShowWindow.pieceUi.SetData(data,lotteryData);
        }
    }

    /// <summary>
    /// 将宝箱的显示重新添加(内型展示界面关闭的时候会被释放)
    /// </summary>
    public void ShowChest() {
        // Calls OnOpenUIClose on an open destiny window and does nothing when that window is
        // closed.
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.DestinyWindow)) return;
        HKDestinyWindow ShowWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.DestinyWindow).GetComponent<HKDestinyWindow>();
        if (ShowWindow != null) {
            ShowWindow.OnOpenUIClose();
        }
    }

    /// <summary>
    /// 关闭抽卡一次的详情界面
    /// </summary>
    public void CloseItemDetailUI() {
        // Closes at most one window per call, with the single-draw detail window taking priority
        // over the ten-draw one.
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.DestinyItemDetailWindow)) {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.DestinyItemDetailWindow,true);
        }
        else if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.DestinyItemTenDetailWindow)) {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.DestinyItemTenDetailWindow, true);
        }
    }

    #endregion
}
