/*
 * Bridges the rift feature between network and UI. The Request methods send a message id with
 * parameters through the request manager. The other methods receive already decoded replies,
 * update the rift data manager singleton, and then refresh the matching rift window from the UI
 * manager. A refresh happens only when the window lookup returns non-null. ShowReviveRemind and
 * ShowRiftRewardWin call OpenWindow instead of GetWindow. Byte-sized parameters are narrowed with
 * explicit casts to match the message layout.
 */
using System.Collections.Generic;
using static HKRiftDefine;
using UnityEngine;

public class HKRequestRiftManager
{
    /// <summary>
    /// 请求断魂裂隙/炼狱/贵族/远古主界面数据  107101
    /// </summary>
    public static void RequestMainWin(RiftType _riftType)
    {
        // The enum value is narrowed to a single byte on the wire.
        HKRequestManager.getInstance().SendParams(107101, (byte)_riftType);
    }

    /// <summary>
    /// 请求进入场景  107102
    /// </summary>
    public static void RequestEnterScene(int _id)
    {
        HKRequestManager.getInstance().SendParams(107102, _id);
    }

    /// <summary>
    /// 请求设置提醒  107103
    /// </summary>
    public static void RequestSetRemind(int _id, bool _setRemind)
    {
        // The bool travels as byte 1 for setting the remind and 0 for clearing it.
        HKRequestManager.getInstance().SendParams(107103, _id, (byte)(_setRemind ? 1 : 0));
    }

    /// <summary>
    /// 请求死亡列表 107104
    /// </summary>
    public static void RequestKilledMsg(int _id)
    {
        HKRequestManager.getInstance().SendParams(107104, _id);
    }

    /// <summary>
    /// 请求切换模式  107106
    /// </summary>
    public static void RequestChangeMode(int _type)
    {
        // The int mode is cast to byte, so values above 255 wrap; for example, 256 is sent as 0.
        HKRequestManager.getInstance().SendParams(107106, (byte)_type);
    }

    /// <summary>
    /// 请求领取裂隙任务  107108
    /// </summary>
    public static void RequestReceiveTask(int _taskId)
    {
        HKRequestManager.getInstance().SendParams(107108, _taskId);
    }

    /// <summary>
    /// 返回boss列表状态  107109
    /// </summary>
    public static void SetBossListStateBack(RiftType _riftType, Dictionary<int, HKRiftKilledModel> _dic)
    {
        // The killed list is stored for every rift type before any window is touched. Only the
        // normal, infernal and noble types then refresh a window; any other type only updates
        // data.
        HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().SetKilledList(_riftType, _dic);
        if (_riftType == RiftType.RiftWin)
        {
            // The normal rift window is refreshed through SetLeftData, while the infernal and
            // noble windows below use SetData.
            HKUIRiftWindow _riftWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRiftWindow>(HKUIDefine.WindowType.RiftWindow, false);
            if (null != _riftWin)
            {
                _riftWin.SetLeftData();
            }
        }
        else if (_riftType == RiftType.RiftInfernalWin)
        {
            HKUIRiftInfernalWindow _riftWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRiftInfernalWindow>(HKUIDefine.WindowType.RiftInfernalWindow, false);
            if (null != _riftWin)
            {
                _riftWin.SetData();
            }
        }
        else if (_riftType == RiftType.RiftNobleWin)
        {
            HKUIRiftNobleWindow _riftWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRiftNobleWindow>(HKUIDefine.WindowType.RiftNobleWindow, false);
            if (null != _riftWin)
            {
                _riftWin.SetData();
            }
        }
    }

    /// <summary>
    /// 返回boss复活提醒 107110
    /// </summary>
    public static void SetReviveRemindBack(int _configId, bool _setRemind)
    {
        // The remind flag is stored first. The config row's type field then picks the window to
        // refresh: 1 for normal, 2 for infernal, 3 for noble. Each of these windows redraws the
        // remind through its riftCommonUI.
        HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().ChangeReviveRemind(_configId, _setRemind);
        // _configId must resolve to a config row, since its type field is read directly.
        table_liexi_boss_config _config = DataBaseManager<HKLiexiBossConfigDataManager, table_liexi_boss_config>.GetInstance().GetDataById(_configId);
        if (_config.type == 1)
        {
            HKUIRiftWindow _riftWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRiftWindow>(HKUIDefine.WindowType.RiftWindow, false);
            if (null != _riftWin)
            {
                _riftWin.riftCommonUI.SetRemind();
            }
        }
        else if (_config.type == 2)
        {
            HKUIRiftInfernalWindow _riftWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRiftInfernalWindow>(HKUIDefine.WindowType.RiftInfernalWindow, false);
            if (null != _riftWin)
            {
                _riftWin.riftCommonUI.SetRemind();
            }
        }
        else if (_config.type == 3)
        {
            HKUIRiftNobleWindow _riftWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRiftNobleWindow>(HKUIDefine.WindowType.RiftNobleWindow, false);
            if (null != _riftWin)
            {
                _riftWin.riftCommonUI.SetRemind();
            }
        }
    }

    /// <summary>
    /// 返回死亡日志 107111
    /// </summary>
    public static void SetKilledLogBack(int _id, List<HKUIRiftKilledLogTipItemModel> _list)
    {
        // The log is applied only when the tip window exists and its killed-log panel is active in
        // the hierarchy; otherwise this reply is dropped.
        HKUIRiftWinTip _riftWinTip = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRiftWinTip>(HKUIDefine.WindowType.RiftWinTip, false);
        if (null != _riftWinTip && _riftWinTip.killedLogTip.gameObject.activeInHierarchy)
        {
            ((HKUIRiftKilledLogTip)_riftWinTip.killedLogTip).SetData(_id, _list);
        }
    }

    /// <summary>
    /// 显示boss复活倒计时提醒框 107112
    /// </summary>
    public static void ShowReviveRemind(int _configId)
    {
        // Unlike the refresh methods, this calls OpenWindow and then fills the tip with the config
        // id if a window instance comes back.
        HKUIRiftBossReviveRemindTip _remindTip = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIRiftBossReviveRemindTip>(HKUIDefine.WindowType.RiftBossReviveRemindTip, false);
        if (null != _remindTip)
        {
            _remindTip.SetData(_configId);
        }
    }

    /// <summary>
    /// 返回裂隙任务数据 107113
    /// </summary>
    public static void SetTaskData(Dictionary<RiftType, HKRiftTaskData> _dic, List<int> _taskList, Dictionary<RiftType, int> _dicEnterNum)
    {
		// Each rift type present in _dicEnterNum gets its enter count written before the task data
		// is set; types missing from it are left unchanged.
		foreach(var item in _dicEnterNum)
        {
            HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().SetEnterNum(item.Key, item.Value);
        }
        HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().SetTaskData(_dic, _taskList);
    }

    /// <summary>
    /// 返回任务更改 107114
    /// </summary>
    public static void ChangeTaskKillNum(RiftType _type, int _dayKilledNum, int _personalLeijiNum, int _allLeijiNum)
    {
        // All three counters are forwarded together for one rift type.
        HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().ChangeTaskKillNum(_type, _dayKilledNum, _personalLeijiNum, _allLeijiNum);
    }

    /// <summary>
    ///  更改任务全民击杀 107115
    /// </summary>
    public static void ChangeTaskAllLeijiNum(RiftType _type, int _allLeijiNum)
    {
        // Only the server-wide kill total changes here; the personal counters are left to
        // ChangeTaskKillNum.
        HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().ChangeTaskAllLeijiNum(_type, _allLeijiNum);
    }

    /// <summary>
    /// 返回领取裂隙任务 107116
    /// </summary>
    public static void TaskReceiveBack(int _taskId)
    {
        // The receive is recorded in the data manager first, and the tip window is notified only
        // if the lookup returns it.
        HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().ChangeReceiveTask(_taskId);
        HKUIRiftWinTip _riftWinTip = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRiftWinTip>(HKUIDefine.WindowType.RiftWinTip, false);
        if (null != _riftWinTip)
        {
            _riftWinTip.TaskReceiveBack(_taskId);
        }
    }

    /// <summary>
    /// 清除次数 107117
    /// </summary>
    public static void RiftClearEnterNum()
    {
        // Clearing runs entirely inside the data manager, and no window is refreshed here.
        HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().ClearEnterNum();
    }

    /// <summary>
    /// 显示裂隙奖励
    /// </summary>
    public static void ShowRiftRewardWin(HKUIRiftRewardModel _model)
    {
        // The reward window is requested through OpenWindow, and the model is passed only when a
        // window instance comes back.
        HKUIRiftRewardWindow _riftWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIRiftRewardWindow>(HKUIDefine.WindowType.RiftRewardWindow, false);
        if(null != _riftWindow)
        {
            _riftWindow.SetData(_model);
        }
    }
}
