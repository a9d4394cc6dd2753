/*
 * Sends ruins requests to the server through HKRequestManager and routes the server's replies to
 * the ruins windows. Each request method sends an opcode and at most one argument. The reply
 * handlers look up a window and update it only if the window exists, so replies for closed windows
 * are dropped. SetMainInfo, SetGuideSceneState and SetTaskRed also store state in
 * HKRuinsDataManager or HKRuinsRedManager, and SetOnlineNum opens the fight window when it is
 * missing.
 */
using System.Collections.Generic;
using XLua;

[Hotfix]
public class HKRequestRuinsManager
{
    /// <summary>
    /// The type is cast to byte. In an unchecked context this keeps only the low 8 bits, so a type
    /// of 257 would be sent as 1.
    /// </summary>
    public static void RequestRank(int _type)
    {
        HKRequestManager.getInstance().SendParams(106201, (byte)_type);
    }

    public static void RequestTask(int _type)
    {
        HKRequestManager.getInstance().SendParams(106202, (byte)_type);
    }

    /// <summary>
    /// Unlike the rank and task requests, the id is sent as a full int and is not narrowed to a
    /// byte.
    /// </summary>
    public static void RequestTaskReceive(int _id)
    {
        HKRequestManager.getInstance().SendParams(106203, _id);
    }

    public static void RequestRewardLog()
    {
        HKRequestManager.getInstance().SendParams(106204);
    }
    
    public static void RequestMainInfo()
    {
        HKRequestManager.getInstance().SendParams(106206);
    }

    public static void RequestExitGuideScene()
    {
        HKRequestManager.getInstance().SendParams(106207);
    }

    public static void RequestEnterGuideScene()
    {
        HKRequestManager.getInstance().SendParams(106210);
    }

    public static void RankListBack(int _type, List<HKUIRuinsRankItemModel> _list)
    {
        // When GetWindow returns null, the list is not used and nothing is kept for later.
        HKUIRuinsRankWindow _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRuinsRankWindow>(HKUIDefine.WindowType.RuinsRankWindow, false);
        if (null != _window)
        {
            _window.SetData(_type, _list);
        }
    }

    public static void TaskListBack(int _type, List<HKUIRuinsTaskItemModel> _list)
    {
        HKUIRuinsTaskWindow _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRuinsTaskWindow>(HKUIDefine.WindowType.RuinsTaskWindow, false);
        if (null != _window)
        {
            _window.SetData(_type, _list);
        }
    }

    public static void TaskReceiveBack(int _taskId)
    {
        HKUIRuinsTaskWindow _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRuinsTaskWindow>(HKUIDefine.WindowType.RuinsTaskWindow, false);
        if (null != _window)
        {
            // The reply carries only the task id, so the task table row is read to get the task's
            // type, which the window needs along with the id.
            table_cbdg_task _table = DataBaseManager<HKcbdgTaskDataManager, table_cbdg_task>.GetInstance().GetDataById(_taskId);
            _window.ReceiveBack(_table.type, _taskId);
        }
    }

    public static void RewardLogBack(List<HKUIRuinsRewardModel> _list)
    {
        HKUIRuinsSceneTip _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRuinsSceneTip>(HKUIDefine.WindowType.RuinsSceneTip, false);
        // The log is applied only while the reward tip panel is active in the hierarchy. Otherwise
        // it is dropped, even if the scene tip window exists.
        if (null != _window && _window.rewardTip.gameObject.activeInHierarchy)
        {
            _window.rewardTip.SetData(_list);
        }
    }

    public static void SetBoxAndBossTimeBack(int _lastBoxNum, int _lastBossNum, int _type, int _countDown, string _openTimeStr)
    {
        HKUIRuinsFightWindow _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRuinsFightWindow>(HKUIDefine.WindowType.RuinsFightWindow, false);
        if (null != _window)
        {
            _window.SetBoxAndBossTimeBack(_lastBoxNum, _lastBossNum, _type, _countDown, _openTimeStr);
        }
    }

    public static void SetMainInfo(int _countDown, Dictionary<int, HKUIRuinsItemModel> _dic, int _ladderRank, int _lockSceneId)
    {
        // The dictionary reference is stored before the window check and whatever its result, so
        // HKRuinsDataManager.GetCurrFightMode can read it even when the ruins window is closed.
        HKSingletonMonoBehaviour<HKRuinsDataManager>.GetInstance().ruinsItemDic = _dic;

        HKUIRuinsWindow _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRuinsWindow>(HKUIDefine.WindowType.RuinsWindow, false);
        if (null != _window)
        {
            _window.SetData(_countDown, _ladderRank, _lockSceneId);
        }
    }

    public static void SetGuideSceneState(int _enterNum)
    {
        // Guide mode is on when the enter count is below 1. A count of 0 or less gives true; a
        // count of 1 or more gives false.
        HKSingletonMonoBehaviour<HKRuinsDataManager>.GetInstance().isGuide = _enterNum < 1;
    }

    public static void SetOnlineNum(int _guildOnlineNum, int _enemyOnlineNum)
    {
        // Outside the ruins scene the counts are ignored and the fight window is not opened.
        if (false == CommonTools.IsInSceneRuins())
        {
            return;
        }

        // The window is opened first when needed, so the GetWindow call below can find it and show
        // the counts.
        if (false == HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.RuinsFightWindow))
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RuinsFightWindow, false);
        }

        HKUIRuinsFightWindow _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRuinsFightWindow>(HKUIDefine.WindowType.RuinsFightWindow, false);
        if (null != _window)
        {
            _window.SetOnlineNum(_guildOnlineNum, _enemyOnlineNum);
        }
    }

    public static void SetTaskRed(Dictionary<int, bool> _dic)
    {
        // The flags are merged into HKRuinsRedManager before any window is refreshed. Each of the
        // three windows below is then refreshed only if it is present.
        HKSingletonMonoBehaviour<HKRuinsRedManager>.GetInstance().SetTaskRedList(_dic);

        HKUIRuinsWindow _info = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRuinsWindow>(HKUIDefine.WindowType.RuinsWindow, false);
        if (null != _info)
        {
            _info.ResetBtnRed();
        }
        HKUIRuinsFightWindow _fight = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRuinsFightWindow>(HKUIDefine.WindowType.RuinsFightWindow, false);
        if (null != _fight)
        {
            _fight.ResetBtnRed();
        }
        HKUIRuinsTaskWindow _task = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRuinsTaskWindow>(HKUIDefine.WindowType.RuinsTaskWindow, false);
        if (null != _task)
        {
            _task.ResetBtnRed();
        }
    }

    public static void SetBoxRed()
    {
        if (false == CommonTools.IsInSceneRuins())
        {
            return;
        }

        HKUIRuinsFightWindow _fight = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRuinsFightWindow>(HKUIDefine.WindowType.RuinsFightWindow, false);
        if (null != _fight)
        {
            _fight.SetButtonBoxRed(true);
        }
    }

    public static void EnterGuideSceneBack()
    {
        // Guide data row 6 is parsed as a '#'-separated Vector3 and stored in the static
        // HKScene_Ruins.hero_Postion before the guide scene load starts.
        UnityEngine.Vector3 _pos = CommonTools.parseParamVector3(DataBaseManager<hkCbdgGuideDataManager, table_cbdg_guide_data>.GetInstance().GetDataById(6).content_i18n, '#');
        HKScene_Ruins.hero_Postion = _pos;
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScenes_Ruins_Guide");
    }
}
