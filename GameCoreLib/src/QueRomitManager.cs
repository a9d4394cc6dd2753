/*
 * Runs the client side of a dice board game. Server replies fill Map, and Init orders the scene's
 * cells and places the piece. Each roll goes through BitDice, DiceStop, MovePice and its
 * coroutine, then OnArrive, which asks the server for the cell's parameter. ParamToCurrentTrigger
 * answers the server, and QueRomitTriggerFinish stores the server's position, clears isMoving and
 * starts one queued roll. isMoving and pendingRolls together allow only one walk at a time and
 * make extra rolls wait. Map must be set before Init can place the piece or any roll can run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// 雀罗秘境(QueRomit)活动：保存服务器发来的地图(Map)，管理场景里的格子(Traps)和棋子(CurrentPiece)，
/// 掷骰子、走棋、触发格子事件，以及进出场景。
/// </summary>
[Hotfix]
public class QueRomitManager : HKSingletonMonoBehaviour<QueRomitManager>
{
    /// <summary>
    /// 服务器(101608)返回的是否已通关
    /// </summary>
    public static bool IsFinish;
    /// <summary>
    /// 服务器(101608)返回的 buff id
    /// </summary>
    public static int BuffId;

    /// <summary>
    /// 当前地图，由 101602 填入
    /// </summary>
    public QueRomitMapInfo Map;

    /// <summary>
    /// 场景里的格子，按格子序号
    /// </summary>
    public List<QueRomitTrap> Traps = new List<QueRomitTrap>();

    /// <summary>
    /// 场景里代表玩家的棋子
    /// </summary>
    public GameObject CurrentPiece;

    /// <summary>
    /// 正在触发的格子事件的 id，服务器参数(101607)交给它
    /// </summary>
    private int currentTriggerId;
    private string currentTriggerParam;
    /// <summary>
    /// True from the moment DiceStop starts a walk until QueRomitTriggerFinish runs. While it is
    /// set, DiceStop returns at once and BitDice only queues.
    /// </summary>
    private bool isMoving;
    /// <summary>
    /// 还没掷的“摇”的次数
    /// </summary>
    private int pendingRolls;

    /// <summary>
    /// "id|count" 形式的一个物品，例如 "1001|2"；没有数量时为 1 个
    /// </summary>
    public static HKItemDataL PackItem(string _str)
    {
        HKItemDataL _item = new HKItemDataL();
        if (string.IsNullOrEmpty(_str))
        {
            return _item;
        }
        // Only the first two fields count. "1001|2" gives id 1001 and count 2, "1001" keeps count
        // 1, and any further fields are ignored.
        string[] _fields = _str.Split('|');
        int _id;
        int.TryParse(_fields[0], out _id);
        int _num = 1;
        if (_fields.Length > 1)
        {
            // TryParse writes 0 when it fails, so "1001|x" gives count 0, not 1.
            int.TryParse(_fields[1], out _num);
        }
        _item.itemModelId = _id;
        _item.num = _num;
        return _item;
    }

    /// <summary>
    /// 101601 返回：1 表示可以前往，城市窗口刷新显示
    /// </summary>
    public void OnGetCityInfo_Back(byte _result)
    {
        if (_result != 1)
        {
            HKDebug.Log("雀罗秘境暂不能前往：" + _result, "g", "HKDEBUG");
            return;
        }
        GameObject _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.QueromitCityWindow);
        if (_window != null)
        {
            HKUIWindowBase _base = _window.GetComponent<HKUIWindowBase>();
            if (_base != null)
            {
                _base.OnUpdateInfo();
            }
        }
    }

    /// <summary>
    /// 城市窗口点“进入”：向服务器要地图，101602 返回后加载场景
    /// </summary>
    public void OnEnterScene()
    {
        HKRequestManager.getInstance().reqEnterQueRomitMap();
    }

    /// <summary>
    /// 新地图/新房间前清掉场景里的格子与正在进行的触发
    /// </summary>
    public void ReSet()
    {
        // Map, CurrentPiece and the static fields are kept. Queued rolls are dropped.
        Traps.Clear();
        currentTriggerId = 0;
        currentTriggerParam = null;
        isMoving = false;
        pendingRolls = 0;
    }

    /// <summary>
    /// 收集场景里的格子(按序号排好)与棋子，把棋子放到当前格子上
    /// </summary>
    public void Init()
    {
        Traps.Clear();
        Traps.AddRange(FindObjectsOfType<QueRomitTrap>());
        // FindObjectsOfType gives the cells in no set order. Sorting makes Traps[i] the cell with
        // Index i when indexes run 0, 1, 2 without gaps.
        Traps.Sort((a, b) => a.Index.CompareTo(b.Index));

        if (CurrentPiece == null)
        {
            HKHeroL _hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
            if (_hero != null)
            {
                CurrentPiece = _hero.gameObject;
            }
        }

        // An index outside the list of cells leaves the piece where it is.
        if (CurrentPiece != null && Map != null && Map.CurrentIndex >= 0 && Map.CurrentIndex < Traps.Count)
        {
            CurrentPiece.transform.position = Traps[Map.CurrentIndex].transform.position;
        }
    }

    /// <summary>
    /// 界面上“摇”一次：没有骰子时打开购买；有就排进待掷的次数，不在走棋时马上掷
    /// ("摇10次"连调10次，一次走完再掷下一次)
    /// </summary>
    public void BitDice()
    {
        if (Map == null)
        {
            return;
        }
        // Queued rolls count against the dice. RemainingNumber 2 with 2 rolls queued gives 0 and
        // opens the buy window.
        if (Map.RemainingNumber - pendingRolls <= 0)
        {
            CommonTools.DiamonBuyTimeOpen(HKBuySpConfirmUI.styleTypeDefine.Dice, 0);
            return;
        }
        // When idle, the increment is undone and the roll runs now. When moving, the roll waits
        // for QueRomitTriggerFinish. Example: with RemainingNumber 3 and the piece idle, DiceStop
        // leaves 2, the next two calls queue, and a fourth call opens the buy window.
        pendingRolls++;
        if (!isMoving)
        {
            pendingRolls--;
            DiceStop();
        }
    }

    /// <summary>
    /// 骰子停下(骰子怪把 NextNumber 亮出来之后)：用掉一个骰子，棋子向前走 NextNumber 格，
    /// 并向服务器要下一个点数(101603，带上选中的赌注)；服务器回的位置应与这里算出的 CurrentIndex 相同
    /// </summary>
    public void DiceStop()
    {
        if (Map == null || isMoving || Map.RemainingNumber <= 0)
        {
            return;
        }
        Map.RemainingNumber--;
        int _steps = Map.NextNumber;
        List<Vector3> _path = new List<Vector3>();
        int _target = Map.CurrentIndex;
        // The walk stops on the last cell. Example: with 10 cells, CurrentIndex 7 and NextNumber
        // 4, it visits 8 and 9 and ends at 9.
        for (int i = 0; i < _steps && _target < Traps.Count - 1; i++)
        {
            _target++;
            _path.Add(Traps[_target].transform.position);
        }
        // With no cells the loop never runs, so the index moves by the whole roll and the path is
        // empty.
        if (Traps.Count == 0)
        {
            _target = Map.CurrentIndex + _steps;
        }
        Map.CurrentIndex = _target;
        HKRequestManager.getInstance().reqApplayQueRomitDice((byte)Map.GamblingType);
        UpdateDiceNum();
        // Set before MovePice, because MovePice calls OnArrive at once when the path is empty.
        isMoving = true;
        MovePice(_path, OnArrive, 0.3f);
    }

    /// <summary>
    /// 棋子沿路径一格一格走，每格用 _stepTime 秒，走完调 _onFinish
    /// </summary>
    public void MovePice(List<Vector3> _points, Action _onFinish, float _stepTime)
    {
        // The callback still runs, so the roll reaches OnArrive even with no piece or no path.
        if (CurrentPiece == null || _points == null || _points.Count == 0)
        {
            if (_onFinish != null)
            {
                _onFinish();
            }
            return;
        }
        StartCoroutine(MovePiceRoutine(_points, _onFinish, _stepTime));
    }

    private IEnumerator<object> MovePiceRoutine(List<Vector3> _points, Action _onFinish, float _stepTime)
    {
        foreach (Vector3 _point in _points)
        {
            Vector3 _from = CurrentPiece.transform.position;
            CurrentPiece.transform.LookAt(_point);
            float _time = 0f;
            // Lerp clamps its factor to 0..1. At 0.3 s per cell and 60 frames a second, each cell
            // takes about 18 frames. A step time of 0 or less skips this loop.
            while (_time < _stepTime)
            {
                _time += Time.deltaTime;
                CurrentPiece.transform.position = Vector3.Lerp(_from, _point, _stepTime > 0f ? _time / _stepTime : 1f);
                yield return null;
            }
            // Puts the piece exactly on the point, including when the loop above never ran.
            CurrentPiece.transform.position = _point;
        }
        if (_onFinish != null)
        {
            _onFinish();
        }
    }

    /// <summary>
    /// 走到格子上：记下格子的事件 id，按格子序号向服务器要这个格子事件的参数(101607)
    /// </summary>
    private void OnArrive()
    {
        if (Map == null)
        {
            return;
        }
        // A cell with no node gives trigger id 0. Map.Nodes must be non-null, or Find throws.
        QueRomitTriggerNode _node = Map.Nodes.Find(n => n.Index == Map.CurrentIndex);
        currentTriggerId = _node != null ? _node.TriggerId : 0;
        HKRequestManager.getInstance().reqQRTriggerServerParam(Map.CurrentIndex);
    }

    /// <summary>
    /// 101607 返回：参数交给当前格子事件，事件完成后告诉服务器(101604)
    /// </summary>
    public void ParamToCurrentTrigger(string _param)
    {
        currentTriggerParam = _param;
        // The event is named by the cell it stands on, as when its parameter was asked for.
        HKRequestManager.getInstance().reqQueRomitTriggerFinish(Map != null ? Map.CurrentIndex : 0, _param ?? string.Empty);
    }

    /// <summary>
    /// 101604 返回：格子事件完成，记下位置并刷新显示
    /// </summary>
    public void QueRomitTriggerFinish(string _info, int _currentPos)
    {
        if (Map != null)
        {
            // Only the index takes the server's position; the piece's transform is not moved here.
            Map.CurrentIndex = _currentPos;
        }
        HKDebug.Log("格子事件完成，位置：" + _currentPos + " 信息：" + _info + " 参数：" + currentTriggerParam, "g", "HKDEBUG");
        currentTriggerId = 0;
        currentTriggerParam = null;
        // Clearing isMoving first lets the queued DiceStop pass its guard. Each finish starts at
        // most one queued roll.
        isMoving = false;
        ChangeGQTaskInfo();
        if (pendingRolls > 0)
        {
            pendingRolls--;
            DiceStop();
        }
    }

    /// <summary>
    /// 刷新关卡信息窗口(骰子数等)
    /// </summary>
    public void ChangeGQTaskInfo()
    {
        UpdateDiceNum();
    }

    private void UpdateDiceNum()
    {
        GameObject _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.QueRomitWindow);
        if (_window != null)
        {
            HKUIQueRomitInfoWindow _info = _window.GetComponent<HKUIQueRomitInfoWindow>();
            if (_info != null)
            {
                _info.UpdateDiceNum();
            }
        }
    }

    /// <summary>
    /// 赌注窗口点“下注”：以选中的赌注掷骰子
    /// </summary>
    public void ReqGambling()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.QueRomitGamblingWindow);
        BitDice();
    }

    /// <summary>
    /// 关闭赌注结果窗口，赌注清空
    /// </summary>
    public void CloseGamblingReultWindow()
    {
        if (Map != null)
        {
            // Later 101603 requests carry None until a bet is chosen again.
            Map.GamblingType = QueRomitDefine.QRGamblingType.None;
        }
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.QueRomitGamblingWindow);
    }

    /// <summary>
    /// 玩家离开：回主城
    /// </summary>
    public void QuitScene()
    {
        ReSet();
        // Cleared so that the next Init picks up the hero again.
        CurrentPiece = null;
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_MainCity");
    }

    /// <summary>
    /// 服务器(101610)让玩家离开
    /// </summary>
    public void ServerQuit()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.QueRomitFinishWindow);
        QuitScene();
    }
}
