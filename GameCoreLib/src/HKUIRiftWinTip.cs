/*
 * Modal window that hosts five tip panels and shows one at a time. SetData records the rift type
 * and tip type, hides every panel, then opens the matching one. The kill log panel sends a request
 * and waits for the reply, the rank panel loads its rewards at once, and the task panels only
 * open. TaskReceiveBack passes a claim reply to the open task panel. Closing the window posts a
 * global event for refreshing the rift task button.
 */
using CatLib;
using GameCoreLib;
using ElnoDex;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.RiftWinTip, LayerType = WindowLayerType.ModalWindow)]
public class HKUIRiftWinTip : HKUIWindowBase
{
    public GameObject closeObj;
    public HKUIRiftTipBase killedLogTip; // 玩家被击杀日志
    public HKUIRiftTipBase personalDailyTip; // 玩家每日任务
    public HKUIRiftTipBase personalLeijiTip; // 玩家累计任务
    public HKUIRiftTipBase allLeijiTip; // 全服累计任务
    public HKUIRiftTipBase rankRewardTip; // 排行榜
    private HKRiftDefine.RiftType currRiftType;
    private HKRiftDefine.RiftWinTipType currType;

    public void Awake()
    {
        // Clicks on closeObj and on each panel's close button both end in CloseWin, which asks
        // HKUIManager to close this window.
        UIEventListener.Get(closeObj).onClick += CloseWin;

        killedLogTip.Init(this);
        personalDailyTip.Init(this);
        personalLeijiTip.Init(this);
        allLeijiTip.Init(this);
        rankRewardTip.Init(this);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        ResetData();
    }

    public override void OnClose()
    {
        base.OnClose();
        // Sent with a null payload each time the window closes.
        App.Make<IEventComponent>()
            .SendGlobleEvent(HKDispatcherEventDefine.Rift_RefershTaskBtn, null);
    }

    public void CloseWin(GameObject go)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RiftWinTip, true);
    }

    public void SetData(HKRiftDefine.RiftType _type, HKRiftDefine.RiftWinTipType _riftWinTipType, int _id)
    {
        this.currRiftType = _type;
        currType = _riftWinTipType;
        // Hiding all panels first means only the panel opened below stays visible when SetData is
        // called again with another tip type.
        ResetData();
        switch (_riftWinTipType)
        {
            case HKRiftDefine.RiftWinTipType.killedLogTip: // 玩家被击杀日志
                killedLogTip.OnOpen(currRiftType, _riftWinTipType);
                ((HKUIRiftKilledLogTip) killedLogTip).Request(_id);
                break;
            case HKRiftDefine.RiftWinTipType.personalDailyTip: // 玩家每日任务
                personalDailyTip.OnOpen(currRiftType, _riftWinTipType);
                break;
            case HKRiftDefine.RiftWinTipType.personalLeijiTip: // 玩家累计任务
                personalLeijiTip.OnOpen(currRiftType, _riftWinTipType);
                break;
            case HKRiftDefine.RiftWinTipType.allLeijiTip: // 全服累计任务
                allLeijiTip.OnOpen(currRiftType, _riftWinTipType);
                break;
            case HKRiftDefine.RiftWinTipType.rankReward: // 排行榜
                rankRewardTip.OnOpen(currRiftType, _riftWinTipType);
                ((HKUIRiftRankRewardTip) rankRewardTip).SetData(_id);
                break;
        }
    }

    private void ResetData()
    {
        killedLogTip.OnClose(); // 玩家被击杀日志
        personalDailyTip.OnClose(); // 玩家每日任务
        personalLeijiTip.OnClose(); // 玩家累计任务
        allLeijiTip.OnClose(); // 全服累计任务
        rankRewardTip.OnClose(); // 排行榜
    }

    public void TaskReceiveBack(int _id)
    {
        var _tmpConfig = DataBaseManager<HKLiexiBossConfigDataManager, table_liexi_boss_config>
            .GetInstance().GetDataById(_id);

        // Replies whose config type differs from the rift type shown are ignored.
        if (_tmpConfig.type != (int) currRiftType)
        {
            return;
        }

        // The casts need the task panel fields to hold HKUIRiftTaskTip objects; any other type
        // throws InvalidCastException. Nothing is forwarded while the kill log panel or the rank
        // panel is the current type.
        if (currType == HKRiftDefine.RiftWinTipType.personalDailyTip)
        {
            ((HKUIRiftTaskTip) personalDailyTip).ReceiveBack(_id);

        }
        else if (currType == HKRiftDefine.RiftWinTipType.personalLeijiTip)
        {
            ((HKUIRiftTaskTip) personalLeijiTip).ReceiveBack(_id);
        }
        else if (currType == HKRiftDefine.RiftWinTipType.allLeijiTip)
        {
            ((HKUIRiftTaskTip) allLeijiTip).ReceiveBack(_id);
        }
    }
}
