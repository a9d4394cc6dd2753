/*
 * Tracks the client side of a ten-role hunt-kill battle as a singleton: the matching requests, the
 * roster in heroList, each role's room, deaths, the rune buffs on the bloody-land stage, and the
 * kill tips. RequestHuntKillMatch resets per-match state and asks to join. Match events then flow
 * through SetShowMatchWin, HuntKillOthersRandomAddMatch and HuntKillMatchSuccess, and the room
 * window is refreshed through SetRoomHeroData, SetRoleDead and ChangeRoomName. Most room-dependent
 * logic finds the local hero in heroList by Hero.Data.id, so the roster must be filled before
 * methods such as GetCurrGuanQiaId, AddRoomABoss or RoomAllDead run. Rune effects are kept per
 * buff type in scenexuexingBuff and placed at positions from SceneXueXingDropPostion.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class HKHuntKillManager : HKSingletonMonoBehaviour<HKHuntKillManager>
{
    #region 击杀功能
    public int expendPVPVigor = 20;
    //猎杀A房关卡ID
    public int lieShaAGuanQiaId = 10008;
    //猎杀B房关卡ID
    public int lieShaBGuanQiaId = 10010;
    //猎杀C房关卡ID
    public int lieShaCGuanQiaId = 10011;
    //猎杀D房关卡ID
    public int lieShaDGuanQiaId = 10012;
    //血腥关高级章节关卡Id
    public int xueXingGuanQiaId = 10009;
    //血腥之地的神符颜色对应的位置
    public Dictionary<int, UnityEngine.Vector3> SceneXueXingDropPostion = new Dictionary<int, UnityEngine.Vector3>();
    /// <summary>
    /// Holds one active rune effect per buff type. AddBuffShenfu replaces an existing entry and
    /// ClearBuffShenfu removes one. Keys only enter through AddBuffShenfu, after isVerify has
    /// checked that the type also exists in SceneXueXingDropPostion.
    /// </summary>
    public Dictionary<int, BuffTriggerEffect> scenexuexingBuff = new Dictionary<int, BuffTriggerEffect>();
    /// <summary>
    /// Spawn position that AddRoomABossEnterMap uses for the room A boss.
    /// </summary>
    public Vector3 huntKillRoomABossPos;

    private Vector3 sceneLieShaMiShiPostion;
    public Vector3 SceneLieShaMiShiPostion
    {
        get
        {
            return sceneLieShaMiShiPostion;
        }
        set
        {
            // Assigning a new chamber position also turns position sending off. It stays off until
            // IsCanSendPostion is set true again, or AddRoomABoss writes the backing field
            // directly.
            sceneLieShaMiShiPostion = value;
            isCanSendPostion = false;
        }
    }

    private bool isCanSendPostion;
    public bool IsCanSendPostion
    {
        get
        {
            return isCanSendPostion;
        }
        set
        {
            // A request to enable sending becomes false while the local hero is in room A of the
            // chamber scene. So through this property, room A never turns position sending on.
            if (value == true)
            {
                if (IsInHuntKillRoomA())
                {
                    value = false;
                }
            }
            isCanSendPostion = value;
        }
    }
    //猎杀场景的移动坐标
    public Vector3 SceneLieShaMovePostion;
    /// <summary>
    /// When non-zero, this overrides the configured maintain minutes in GetXueXingMainTainMinute.
    /// HuntKillMatchSuccess resets it to 0 for each new match.
    /// </summary>
    public int xuexingLastTime = 0;

    private bool huntKillIsStart;
    /// <summary>
    /// 判断猎杀活动是否开始
    /// </summary>
    public bool HuntKillIsStart
    {
        get
        {
            return huntKillIsStart;
        }
        set
        {
            // Every assignment updates the JingJiChang menu tip: true adds it and false removes
            // it, even if the value did not change.
            huntKillIsStart = value;
            if (value == true)
            {
                HKSingletonMonoBehaviour<HKMenuButtonTipsManager>.GetInstance().AddTipsByType(HKModuleDefine.moduleType.JingJiChang, "God Brawl unlocked");
            }
            else
            {
                HKSingletonMonoBehaviour<HKMenuButtonTipsManager>.GetInstance().RemoveTipsByType(HKModuleDefine.moduleType.JingJiChang, "God Brawl unlocked");
            }
        }
    }
    /// <summary>
    /// 猎杀战场开始匹配
    /// </summary>
    public void RequestHuntKillMatch()
    {
        // Per-match state is cleared before the start check, so it is reset even when the request
        // is refused because the event has not started.
        isShowHuntKillTipsWin = false;
        closeKillTipsWinExecuteType = 0;
        killMsgList.Clear();
        gradeInfo = null;
        isAddRandomRobots = false;
        huntKillMatchState = HKHuntKillDefine.HuntKillMatchState.None;
        // While the guide is running, the join request goes out even if HuntKillIsStart is false.
        isGuiding = HKSingletonMonoBehaviour<HKGuideMainCityHelper>.GetInstance().GuideOfLieSha();
        if (isGuiding == false && HuntKillIsStart == false)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Brawl event opening time: {0}", HKGameParam.hunt_kill_open_time), 0);
            return;
        }
        // The join request is sent first, then a waiting window with empty text is opened.
        HKRequestManager.getInstance().HuntKillJoinMatch();
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().openWaittingWindow(string.Empty);
    }
    /// <summary>
    /// 设置匹配参加猎杀战场人物
    /// </summary>
    public void SetShowMatchWin(List<HKHuntKillRoleModel> _list, int _time)
    {
        // The state is set to Matching before the checks. An empty list or a closed HuntKillWindow
        // only sends a cancel request, and the state stays Matching until HuntKillMyCancelMatch
        // sets it back to None.
        huntKillMatchState = HKHuntKillDefine.HuntKillMatchState.Matching;
        if (_list.Count == 0)
        {
            RequestHuntKillCancelMatch();
            return;
        }
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.HuntKillWindow) == false)
        {
            RequestHuntKillCancelMatch();
            return;
        }
    }
    /// <summary>
    /// 取消匹配战场
    /// </summary>
    public void RequestHuntKillCancelMatch()
    {
        HKRequestManager.getInstance().HuntKillCancelMatch();
    }
    /// <summary>
    /// 自己取消匹配战场
    /// </summary>
    public void HuntKillMyCancelMatch()
    {
        // Clears the roster and match state whether or not the window is open, then returns early
        // if the window is closed.
        heroList.Clear();
        huntKillMatchState = HKHuntKillDefine.HuntKillMatchState.None;
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.HuntKillWindow) == false)
        {
            return;
        }
        HKUIHuntKillWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.HuntKillWindow, false).GetComponent<HKUIHuntKillWindow>();
    }

    /// <summary>
    /// 别人取消匹配战场，此窗口是否打开都收到
    /// </summary>
    public void HuntKillOtherCancelMatch(int _roleId)
    {
        HKUIHuntKillWindow win;
        // VerifyHuntKillMatchIsOpen returns true, so the roster search always runs.
        if (VerifyHuntKillMatchIsOpen(out win) == false)
        {
            return;
        }
        HKHuntKillRoleModel model = null;
        // Removes only the first entry whose heroId matches. An unknown ID leaves heroList
        // unchanged.
        for (int index = 0; index < heroList.Count; index++)
        {
            if (heroList[index].heroId == _roleId)
            {
                model = heroList[index];
                break;
            }
        }
        if (model != null)
        {
            heroList.Remove(model);
        }
    }
    /// <summary>
    /// 猎杀战场中，如果匹配少于10个人，则随机添加机器人
    /// </summary>
    public bool isAddRandomRobots = false;
    /// <summary>
    /// Precondition: _list holds at least one model. All models join heroList at once, while their
    /// window entries arrive in a staggered way. The first is added right away, the last after 3
    /// seconds, which also completes the match. The middle ones wait Range(0, 280) hundredths of a
    /// second, which is 0 to 2.79 s, so they always land before the last one. For example, a random
    /// 137 gives a 1.37 s delay.
    /// </summary>
    public void HuntKillOthersRandomAddMatch(List<HKHuntKillRoleModel> _list)
    {
        isAddRandomRobots = true;
        for (int i = 0; i < _list.Count; i++)
        {
            heroList.Add(_list[i]);
        }
        MatcheSuccessForRandom();
        HuntKillOtherAddMatch(_list[0]);
        RandomAddMatch(_list[_list.Count - 1], 3f, true);

        for (int i = 1; i < _list.Count - 1; i++)
        {
            int randomTime = UnityEngine.Random.Range(0, 280);
            RandomAddMatch(_list[i], randomTime * 0.01f, false);
        }
    }
    /// <summary>
    /// 随机时间添加
    /// </summary>
    public void RandomAddMatch(HKHuntKillRoleModel _model, float f, bool _lastOne = false)
    {
        // vp_Timer runs the delegate after f seconds. For the last robot, isAddRandomRobots is
        // cleared before HuntKillMatchSuccess runs, because otherwise that method would return
        // early.
        vp_Timer.In(f, delegate ()
        {
            HuntKillOtherAddMatch(_model);
            if (_lastOne)
            {
                isAddRandomRobots = false;
                HuntKillMatchSuccess();
            }
        });
    }

    /// <summary>
    /// 别人进入匹配，此窗口是否打开都收到
    /// </summary>
    public void HuntKillOtherAddMatch(HKHuntKillRoleModel _model)
    {
        HKUIHuntKillWindow win;
        if (VerifyHuntKillMatchIsOpen(out win) == false)
        {
            return;
        }
    }
    public void HuntKillOtherAddMatch(List<HKHuntKillRoleModel> _list)
    {

    }
    public void MatcheSuccessForRandom()
    {
    }
    /// <summary>
    /// 匹配成功，参加猎杀战场，此窗口是否打开都收到
    /// </summary>
    public void HuntKillMatchSuccess()
    {
        // While robots are still being added on timers, this returns early. The final timer call
        // clears the flag and runs it again.
        MatcheSuccessForRandom();

        if (isAddRandomRobots)
        {
            return;
        }
        // A full match is expected to hold exactly 10 roles. Any other count is only logged and
        // does not stop the reset below.
        if (heroList.Count != 10)
        {
            HKDebug.Error("参加猎杀战场的人数不是10个人，错误，也有可能是机器人在随机加入", "HKDEBUG");
        }
        // Resets host status, the bloody-land time override, the list of bloody rooms and position
        // sending for the new match.
        isHostRole = false;
        xuexingLastTime = 0;
        xuexingRoom.Clear();
        isCanSendPostion = false;
        return;
    }
    /// <summary>
    /// 验证战场窗口是否打开
    /// </summary>
    public bool VerifyHuntKillMatchIsOpen(out HKUIHuntKillWindow win)
    {
        // Always reports true with win set to null, so callers that pass this check receive no
        // window instance.
        win = null;
        return true;
    }
    /// <summary>
    /// 设置猎杀战场某战斗的战报
    /// </summary>
    public void SetRecordData(List<HKHuntKillRecordDateItemModel> _list, Dictionary<int, List<HKHuntKillItemModel>> _dic)
    {
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.HuntKillWindow) == false)
        {
            return;
        }
    }

    /// <summary>
    /// 进入猎杀场景
    /// </summary>
    public void EnterLeiShaScene()
    {
        // Loads the chamber scene asynchronously by scene name.
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_LieShaMiShi");
    }

    /// <summary>
    /// 猎杀英雄移动
    /// </summary>
    public void LieShaMovePoint()
    {
        // Runs only inside the chamber scene. It hides the fight button and joystick, forces the
        // hero idle, calls LordTrap with direction Right, and then queues an AI node that walks
        // the hero to SceneLieShaMovePostion.
        if (CommonTools.IsInHuntKillMiShi() == false)
        {
            return;
        }
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.FightButton, true);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.JoyPanel, true);
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.IdleForce();
        HKGuanQiaPlay.LordTrap(GameCoreLib.UI.JoyPanel.JoyPanelLeft.JoyPadDirection.Right);
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Behavior.AddSubNode(new HKAi_MoveToPos(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero, SceneLieShaMovePostion));
    }
    /// <summary>
    /// 猎杀战场进入血腥之地
    /// </summary>
    public void EnterXueXingScene()
    {
        // Resetting the close strategy to 0 means that closing the kill-tips window again through
        // CloseKillTipsWinExecute will not re-enter this method.
        closeKillTipsWinExecuteType = 0;
        // Attack messages stop before the scene change. The room window is opened only if it is
        // not already open; then GetWindow with true fetches it for the grade refresh.
        HKSingletonMonoBehaviour<HKAttackMessageSendManager>.GetInstance().StopSendAttackMessage();
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.FightButton, true);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.JoyPanel, true);
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.HuntKillRoomWindow))
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.HuntKillRoomWindow, false);
        }
        HKUIHuntKillRoomWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.HuntKillRoomWindow, true).GetComponent<HKUIHuntKillRoomWindow>();
        win.mishiGrade.SetData();
    }
    public void SetRoomHeroData(bool _isShowAimTips = false)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.HuntKillRoomWindow, false);
        HKUIHuntKillRoomWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.HuntKillRoomWindow, false).GetComponent<HKUIHuntKillRoomWindow>();

        // The second OrderBy becomes the primary sort. Because LINQ ordering is stable, roles
        // within one room keep their orderID order, which matches OrderBy(room).ThenBy(orderID).
        // For example, (B,1),(A,2),(A,1) becomes (A,1),(A,2),(B,1). heroList is replaced by the
        // new sorted list.
        heroList = heroList.OrderBy(l => l.orderID).OrderBy(l => (int)l.room).ToList();

        win.SetData(heroList);
        if (_isShowAimTips)
        {
            win.SetHuntKillAimTips();
        }
    }
    /// <summary>
    /// 设置猎杀战场角色死亡
    /// </summary>
    public void SetRoleDead(int _roleId)
    {
        // The model is marked dead even when the room window is closed, so later roster checks
        // such as IsLastAliveHero stay correct.
        for (int i = 0; i < heroList.Count; i++)
        {
            HKHuntKillRoleModel heroModel = heroList[i];
            if (heroModel.heroId == _roleId)
            {
                heroModel.isDead = true;
                break;
            }
        }
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.HuntKillRoomWindow) == false)
        {
            return;
        }
        HKUIHuntKillRoomWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.HuntKillRoomWindow, false).GetComponent<HKUIHuntKillRoomWindow>();
        win.SetRoleDead(_roleId);
    }
    #region 英雄属性
    /// <summary>
    /// 获取颜色 
    /// </summary>
    public string GetColorRoomName(HKHuntKillDefine.HuntKillRoom _roomType)
    {
        // Wraps the room letter in a color markup prefix and the closing "[-]" tag. Any room
        // outside A to D gives an empty string.
        switch (_roomType)
        {
            case HKHuntKillDefine.HuntKillRoom.A:
                return "[aa1236]" + HKHuntKillDefine.HuntKillRoom.A.ToString() + "[-]";
            case HKHuntKillDefine.HuntKillRoom.B:
                return "[2fdcd6]" + HKHuntKillDefine.HuntKillRoom.B.ToString() + "[-]";
            case HKHuntKillDefine.HuntKillRoom.C:
                return "[740ff1]" + HKHuntKillDefine.HuntKillRoom.C.ToString() + "[-]";
            case HKHuntKillDefine.HuntKillRoom.D:
                return "[1affa1]" + HKHuntKillDefine.HuntKillRoom.D.ToString() + "[-]";
        }
        return string.Empty;

    }

    /// <summary>
    /// Maps the local hero's room to one of the four stage-ID fields. It returns 0 when the hero is
    /// not in heroList or the room is not A to D.
    /// </summary>
    public int GetCurrGuanQiaId()
    {

        HKHuntKillRoleModel killModel = GetMyHuntKillRoleModel();
        if (killModel == null)
        {
            return 0;
        }
        switch (killModel.room)
        {
            case HKHuntKillDefine.HuntKillRoom.A:
                return lieShaAGuanQiaId;
            case HKHuntKillDefine.HuntKillRoom.B:
                return lieShaBGuanQiaId;
            case HKHuntKillDefine.HuntKillRoom.C:
                return lieShaCGuanQiaId;
            case HKHuntKillDefine.HuntKillRoom.D:
                return lieShaDGuanQiaId;
        }
        return 0;
    }
    /// <summary>
    /// 获取猎杀房间的关卡名字
    /// </summary>
    public string GetSceneLieShaMiShiName()
    {
        // An empty roster still produces the label, with an empty room suffix.
        if (heroList.Count == 0)
        {
            return string.Format("War Chamber {0}", string.Empty);
        }
        HKHuntKillRoleModel model = GetMyHuntKillRoleModel();
        string str = GetColorRoomName(model.room);
        return string.Format("War Chamber {0}", str);
    }

    public int GetLieShaMainTainMinute()
    {
        // Reads maintain_minute from the instance config row for the current room's stage, and
        // returns 0 when no row is found.
        table_instance_config instance = DataBaseManager<HKInstanceConfigManager, table_instance_config>.GetInstance().GetDataById(GetCurrGuanQiaId() as object);
        if (instance == null)
        {
            return 0;
        }
        return instance.maintain_minute;
    }
    public int GetXueXingMainTainMinute()
    {
        // A non-zero xuexingLastTime wins over the configured value for the bloody-land stage.
        if (xuexingLastTime != 0)
        {
            return xuexingLastTime;
        }
        table_instance_config instance = DataBaseManager<HKInstanceConfigManager, table_instance_config>.GetInstance().GetDataById(xueXingGuanQiaId as object);
        if (instance == null)
        {
            return 0;
        }
        return instance.maintain_minute;
    }
    /// <summary>
    /// 设置血腥之地的剩余时间 
    /// </summary>
    public void SetXueXingMainTainMinute()
    {
        // The pass-star window is only looked up when MainHeroInfo is open. GetWindow is called
        // with false, and both the object and its component are null-checked before the remaining
        // time is refreshed.
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.MainHeroInfo) == false)
        {
            return;
        }
        var passStarWinObj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.InstanceShowPassStarWindow, false);
        if (passStarWinObj == null)
        {
            return;
        }
        HKInstanceShowPassStarWindow win = passStarWinObj.GetComponent<HKInstanceShowPassStarWindow>();
        if (win == null)
        {
            return;
        }
        win.SetLastTime();
    }
    /// <summary>
    /// 战斗开始前的准备时间
    /// </summary>
    public void RedyFightCountDownTime()
    {
        // If the room window is closed, SetRoomHeroData opens it and fills it. The window is then
        // checked for being active before the fight controls are scheduled.
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.HuntKillRoomWindow) == false)
        {
            SetRoomHeroData();
        }
        HKUIHuntKillRoomWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.HuntKillRoomWindow, false).GetComponent<HKUIHuntKillRoomWindow>();
        if (win == null || win.gameObject.activeInHierarchy == false)
        {
            HKDebug.Error("猎杀密室人员都进来了，但是房间信息window没打开，错误", "HKDEBUG");
            return;
        }

        vp_Timer.In(0.5f, delegate ()//0.5s后打开战斗按钮
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.FightButton, false);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel, false);
        });
    }
    /// <summary>
    /// True only inside the chamber scene, and only when the local hero is in heroList with room A.
    /// </summary>
    public bool IsInHuntKillRoomA()
    {
        if (CommonTools.IsInHuntKillMiShi() == false)
        {
            return false;
        }
        HKHuntKillRoleModel model = GetMyHuntKillRoleModel();
        if (model == null)
        {
            return false;
        }
        return model.room == HKHuntKillDefine.HuntKillRoom.A;
    }
    /// <summary>
    /// 玩家死了之后，找到对应的模型，设置改变房间，并把其他角色设置为死亡
    /// </summary>
    public void ChangeRoomName(int _roleId)
    {
        // Every call appends the room to xuexingRoom, even if that room is already listed. Every
        // other role in that room is marked dead, and only _roleId stays alive.
        HKHuntKillRoleModel roleModel = GetRoleModelById(_roleId);
        if (roleModel == null)
        {
            return;
        }
        xuexingRoom.Add(roleModel.room);
        for (int i = 0; i < heroList.Count; i++)
        {
            HKHuntKillRoleModel heroModel = heroList[i];
            if (heroModel.room == roleModel.room && heroModel.heroId != _roleId)
            {
                heroModel.isDead = true;
            }
        }
        bool isChouHui = true;
        // The window's existence is checked with create=false before the create=true fetch below.
        // If the window had to be created, it is first filled with heroList and only then given
        // the room rename and death updates.
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.HuntKillRoomWindow, false) == null)//验证主界面是否存在
        {
            isChouHui = false;
        }
        HKUIHuntKillRoomWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.HuntKillRoomWindow, true).GetComponent<HKUIHuntKillRoomWindow>();
        if (isChouHui == false)
        {
            win.SetData(heroList);
        }
        win.ChangeRoomNameBloody(roleModel.room);
        win.SetRoleDeadByAliveHeroId(_roleId, roleModel.room);
    }
    /// <summary>
    /// 获取猎杀战场中的自己的
    /// </summary>
    public HKHuntKillRoleModel GetMyHuntKillRoleModel()
    {
        // Finds the local hero by matching its Data.id against heroId. It returns null when the
        // hero is not in the roster.
        int heroId = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id;
        HKHuntKillRoleModel myModel = null;
        for (int index = 0; index < heroList.Count; index++)
        {
            if (heroList[index].heroId == heroId)
            {
                myModel = heroList[index];
                break;
            }
        }
        return myModel;
    }
    /// <summary>
    /// 通过角色ID，获取猎杀角色属性
    /// </summary>
    public HKHuntKillRoleModel GetRoleModelById(int _roleId)
    {
        // Returns the first roster entry with the given ID, or null.
        HKHuntKillRoleModel roleModel = null;
        for (int index = 0; index < heroList.Count; index++)
        {
            if (heroList[index].heroId == _roleId)
            {
                roleModel = heroList[index];
                break;
            }
        }
        return roleModel;
    }

    public bool IsHuntKillRobotById(int _roleId)
    {
        HKHuntKillRoleModel roleModel = GetRoleModelById(_roleId);
        if (roleModel == null)
        {
            return false;
        }
        return roleModel.isRobot;
    }

    /// <summary>
    /// 获取猎杀房间内的所有机器人
    /// </summary>
    public List<HKPlayerL> GetRobotByRoom()
    {
        // Collects the sprites of the other roles in the local hero's room, or of all other roles
        // while in the bloody land. The local hero is skipped, and so are roles whose sprite
        // cannot be found.
        List<HKPlayerL> _list = new List<HKPlayerL>();
        var room = GetMyHuntKillRoleModel().room;
        for (int index = 0; index < heroList.Count; index++)
        {
            HKHuntKillRoleModel roleModel = heroList[index];
            if (roleModel.heroId == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id)
            {
                continue;
            }
            if (roleModel.room != room && !CommonTools.IsInHuntKillXueXing())
            {
                continue;
            }
            var sprite = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpriteByLocalId(roleModel.heroId.ToString());
            if (sprite != null)
            {
                _list.Add(sprite as HKPlayerL);
            }
        }
        return _list;
    }

    /// <summary>
    /// 判断是否死亡是最后一个
    /// </summary>
    public bool IsLastAliveHero()
    {
        // Counts alive entries and stops with false as soon as a second one appears. The result is
        // true only if exactly one role is alive and that role is the local hero. For example,
        // alive [X, me] returns false when it reaches me, alive [me] returns true, and none alive
        // returns false.
        int livedCount = 0;
        HKHuntKillRoleModel theLastModel = null;
        for (int index = 0; index < heroList.Count; index++)
        {
            HKHuntKillRoleModel heroModel = heroList[index];
            if (heroModel == null || heroModel.isDead == true)
            {
                continue;
            }
            if (livedCount == 1)
            {
                return false;
            }
            livedCount++;
            theLastModel = heroModel;
        }
        return theLastModel != null && theLastModel.heroId == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id;
    }

    /// <summary>
    /// 增加血腥之地A房间boss
    /// </summary>
    public void AddRoomABoss()
    {
        // Outside room A, the fight starts straight away: aim tips are shown, the hero's power is
        // set to Scuffle, the stage enters Procing, and position and attack sending start. In room
        // A, HeroDead is hooked to the hero's death and the boss is spawned first.
        if (GetMyHuntKillRoleModel().room != HKHuntKillDefine.HuntKillRoom.A)
        {
            HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().SetRoomHeroData(true);
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.power = HKSpriteDefine.HKSpritePower.Scuffle;
            HKGuanQiaPlay.Instance.ToState(GuanQiaState.Procing);
            HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().isCanSendPostion = true;
            HKSingletonMonoBehaviour<HKAttackMessageSendManager>.GetInstance().StartSendAttackMessage();
            return;
        }
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Behavior.DeadActions.Add(delegate ()
        {
            HeroDead();
        });
        AddRoomABossEnterMap();

    }
    /// <summary>
    /// 增加tishibossui
    /// </summary>
    public void AddRoomABossEnterMap()
    {
        //波比奥特
        table_monster_model data = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance().GetMonsterDataById(1533);
        // Spawns monster data row 1533 at huntKillRoomABossPos with a zero vector. The boss gets a
        // fresh behavior that is entered immediately, with RoomABossDead attached to its death.
        HKSpriteMonsterL boss = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddMonsterEnterMap(data, huntKillRoomABossPos, UnityEngine.Vector3.zero,-1, true);

        boss.Behavior = new HKAi_Behavior(boss);
        boss.Behavior.Enter();
        boss.Behavior.DeadActions.Add(delegate ()
        {
            RoomABossDead();
        });
        HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().SetFocusMonster(boss);
    }
    /// <summary>
    /// 设置关注boss
    /// </summary>
    public void SetFocusMonster(HKSpriteMonsterL _monster)
    {
        HKDebug.Log("猎杀战场A房间boss特写", "g", "HKDEBUG");
        FocusMonster(_monster);
        // After 7 seconds the cut-in closes, the joystick reopens, room data with aim tips is
        // shown and the stage enters Procing. This mirrors the non-A branch of AddRoomABoss.
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(7f, delegate ()
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.PlotDialogWindow, true);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel, false);
            HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().SetRoomHeroData(true);
            HKGuanQiaPlay.Instance.ToState(GuanQiaState.Procing);
        });
    }
    /// <summary>
    /// 演出被A魔人盯上的桥段
    /// </summary>
    /// <param name="boss"></param>
    private void FocusMonster(HKSpriteMonsterL boss)
    {
        // Turns the boss toward the main camera and focuses the camera on it. The plot dialog
        // opens now, and its boss title is set 1 second later.
        boss.Behavior.Rotate(HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCameraGameObject().transform, 0.1f);
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().FoCus(boss.HKTransform, new UnityEngine.Vector3(13, 5, 0), UnityEngine.Vector3.zero, 5, 1, 1, false);
        GameObject cutIn = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.PlotDialogWindow,false);
        HKPlotDialogWindow plot = cutIn.GetComponent<HKPlotDialogWindow>();
        HKUIFocusWindow.TitleType selected = HKUIFocusWindow.TitleType.Boss;
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(1f, delegate ()
        {
            plot.SetFoCus(selected, boss.Data.m_name_i18n);
        });
    }

    /// <summary>
    /// 血腥之地A魔人死亡，通知服务器下一场景，杀死血腥之地A魔人
    /// </summary>
    public void RoomABossDead()
    {
        // Sends room A settlement code 1. HeroDead sends code 2 for the same request.
        HKRequestManager.getInstance().HuntKillRoomASettlement(1);
    }

    /// <summary>
    /// 英雄死亡，通知服务器结算，英雄死亡
    /// </summary>
    public void HeroDead()
    {
        // Acts only for a local hero in room A. The room window is closed before the settlement
        // request is sent.
        if (GetMyHuntKillRoleModel().room != HKHuntKillDefine.HuntKillRoom.A)
        {
            return;
        }
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.HuntKillRoomWindow, true);
        HKRequestManager.getInstance().HuntKillRoomASettlement(2);
    }
    /// <summary>
    /// 全死亡
    /// </summary>
    public void RoomAllDead()
    {
        // Kills every sprite in the local hero's room that is not already dead, including the
        // local hero's own sprite.
        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Time is up, all players are dead", int.MaxValue);
        HKHuntKillDefine.HuntKillRoom _room = GetMyHuntKillRoleModel().room;
        for (int index = 0; index < heroList.Count; index++)
        {
            HKHuntKillRoleModel roleModel = heroList[index];
            if (roleModel.room == _room)
            {
                HKSpriteL sprite = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpriteByLocalId(roleModel.heroId.ToString());
                if (null != sprite && !sprite.IsDead())
                {
                    sprite.Dead();
                }
            }
        }
    }
    #endregion
    public bool GetIsRobot(int _roleId)
    {
        // Unlike IsHuntKillRobotById, this returns false whenever the client is not in a hunt-kill
        // scene.
        if (!CommonTools.IsInHuntKill())
        {
            return false;
        }
        HKHuntKillRoleModel model = GetRoleModelById(_roleId);
        if (model == null)
        {
            return false;
        }
        return model.isRobot;
    }
    public bool isGuiding;
    public bool isHostRole;
    /// <summary>
    /// The host flag is true only when the local hero's ID equals _hostRoleId. Outside hunt-kill it
    /// is forced to false.
    /// </summary>
    public void ChangeHostRole(int _hostRoleId)
    {
        if (!CommonTools.IsInHuntKill())
        {
            isHostRole = false;
            return;
        }
        isHostRole = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id == _hostRoleId;
    }
    public bool IsHuntKillHostRole()
    {
        // Host status counts only during the hunt-kill fight scene, even if isHostRole is still
        // set.
        if (!CommonTools.IsInHuntKillFight())
        {
            return false;
        }
        return isHostRole;
    }
    /// <summary>
    /// 增加神符buff
    /// </summary>
    /// <param name="_buffType"></param>
    /// <param name="_buffId"></param>
    /// <param name="_buffLevel"></param>
    public void AddBuffShenfu(int _buffType, int _buffId, int _buffLevel)
    {
        // Rejects calls outside the bloody land and buff types that have no drop position. It then
        // finds the odds row by type, ID and level.
        if (!isVerify(_buffType))
        {
            return;
        }
        table_lszc_buff_odds lszcBuffOddsData = DataBaseManager<HKLSZCBuffOddsDataManager, table_lszc_buff_odds>.GetInstance().GetLszcBuffOddsModelById(_buffType, _buffId, _buffLevel);
        if (lszcBuffOddsData == null)
        {
            HKDebug.Log("buff找不到", "g", "HKDEBUG");
            return;
        }
        // Keeps at most one effect per buff type. An existing effect is cleared with the flag
        // true, and otherwise a null placeholder key is added so the assignment below always
        // targets an existing key.
        if (scenexuexingBuff.ContainsKey(_buffType))
        {
            HKSingletonMonoBehaviour<BuffTriggerEffectManager>.GetInstance().ClearBuffTriggerEffect(scenexuexingBuff[_buffType], true);
        }
        else
        {
            scenexuexingBuff.Add(_buffType, null);
        }

        BuffTriggerEffect buff = HKSingletonMonoBehaviour<BuffTriggerEffectManager>.GetInstance().AddBuffTriggerEffect(lszcBuffOddsData, SceneXueXingDropPostion[_buffType]);
        scenexuexingBuff[_buffType] = buff;
    }
    /// <summary>
    /// 清除指定神符BUFF
    /// </summary>
    /// <param name="_buffType"></param>
    public void ClearBuffShenfu(int _buffType)
    {
        // Uses the same scene and position checks as AddBuffShenfu. An absent type is a no-op, and
        // clearing here passes the flag false.
        if (!isVerify(_buffType))
        {
            return;
        }
        if (scenexuexingBuff.ContainsKey(_buffType))
        {
            HKSingletonMonoBehaviour<BuffTriggerEffectManager>.GetInstance().ClearBuffTriggerEffect(scenexuexingBuff[_buffType], false);
            scenexuexingBuff.Remove(_buffType);
        }
    }
    /// <summary>
    /// 清除所有神符BUFF
    /// </summary>
    public void ClearAllBuffShenfu()
    {
        // Has no isVerify check, so it clears every stored effect in any scene.
        foreach (KeyValuePair<int, BuffTriggerEffect> item in scenexuexingBuff)
        {
            HKSingletonMonoBehaviour<BuffTriggerEffectManager>.GetInstance().ClearBuffTriggerEffect(item.Value, false);
        }
        scenexuexingBuff.Clear();
    }
    public bool isVerify(int _buffType)
    {
        if (!CommonTools.IsInHuntKillXueXing())
        {
            HKDebug.Log("没有在血腥之地，为毛给我发送增加神符buff？", "g", "HKDEBUG");
            return false;
        }
        if (!SceneXueXingDropPostion.ContainsKey(_buffType))
        {
            HKDebug.Log(string.Format("没有找到buff位置:{0}", _buffType), "g", "HKDEBUG");
            return false;
        }
        return true;
    }
    public void GetBuffShenfu(HKSpriteL spriteL, int _buffType)
    {
        // Sends a pickup request only for the local hero, or for HKRobotJuredDam sprites when this
        // client is the host, so robot pickups are reported by the host client.
        if (spriteL.Data.id == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id || (isHostRole && spriteL is HKRobotJuredDam))
        {
            HKRequestManager.getInstance().HuntKillGetShenfu(_buffType, spriteL.Data.id);
        }

    }
    public int closeKillTipsWinExecuteType = 0;                   //制定房间关闭时执行策略,0无策略1战场2赏金改变策略
    /// <summary>
    /// 战场击杀提示，此窗口是否打开都收到
    /// </summary>
    /// <param name="_killId"></param>
    /// <param name="_deadId"></param>
    /// <param name="_killNum"></param>
    public void ShowKilledTips(int _killId, int _deadId, int _killNum)
    {
        // Both IDs must be in the roster, and each missing ID is logged. No tip is shown when the
        // room window is closed.
        if (!CommonTools.IsInHuntKill())
        {
            return;
        }
        HKHuntKillRoleModel killModel = GetRoleModelById(_killId);
        if (killModel == null)
        {
            HKDebug.Error(string.Format("猎杀战场击杀提示，找不到角色id为：{0}的角色", _killId), "HKDEBUG");
            return;
        }
        HKHuntKillRoleModel deadModel = GetRoleModelById(_deadId);
        if (deadModel == null)
        {
            HKDebug.Error(string.Format("猎杀战场击杀提示，找不到角色id为：{0}的角色", _deadId), "HKDEBUG");
            return;
        }
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.HuntKillRoomWindow) == false)
        {
            return;
        }
        HKUIHuntKillRoomWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.HuntKillRoomWindow, false).GetComponent<HKUIHuntKillRoomWindow>();
        string str = GetStrForKillNum(_killNum);
        win.SetKillTips(killModel.name, deadModel.name, str, GetAudioStrForKillNum(_killNum));

        // The message list is updated before SetKillMsgItem, so the list already holds the new
        // entry when the window is told to refresh.
        GetKillMsgStr(killModel, deadModel);
        win.SetKillMsgItem();
    }
    public string GetStrForKillNum(int _killNum)
    {
        // Kill counts 1 to 6 map to streak titles. Any other count, such as 0 or 7, returns an
        // empty string.
        string _KillNumStr = string.Empty;
        switch (_killNum)
        {
            case 1:
                {
                    _KillNumStr = "First Blood";
                    break;
                }
            case 2:
                {
                    _KillNumStr = "Double Kill";
                    break;
                }
            case 3:
                {
                    _KillNumStr = "Triple Kill";
                    break;
                }
            case 4:
                {
                    _KillNumStr = "Quadra Kill";
                    break;
                }
            case 5:
                {
                    _KillNumStr = "Rampage";
                    break;
                }
            case 6:
                {
                    _KillNumStr = "Dominating";
                    break;
                }
        }
        return _KillNumStr;
    }
    public string GetAudioStrForKillNum(int _killNum)
    {
        // Uses the same 1 to 6 mapping as GetStrForKillNum, but to audio keys; other counts give
        // an empty string.
        string _KillNumStr = string.Empty;
        switch (_killNum)
        {
            case 1:
                {
                    _KillNumStr = "Sound_Kill_First";
                    break;
                }
            case 2:
                {
                    _KillNumStr = "Sound_Kill_Double";
                    break;
                }
            case 3:
                {
                    _KillNumStr = "Sound_Kill_Triple";
                    break;
                }
            case 4:
                {
                    _KillNumStr = "Sound_Kill_Quatra";
                    break;
                }
            case 5:
                {
                    _KillNumStr = "Sound_Kill_Monster";
                    break;
                }
            case 6:
                {
                    _KillNumStr = "Sound_Kill_Mega";
                    break;
                }
        }
        return _KillNumStr;
    }

    public HuntKillMsgItemModel GetKillMsgStr(HKHuntKillRoleModel _killModel, HKHuntKillRoleModel _deadModel)
    {
        // Copies both names into a new message and appends it to killMsgList through
        // ChangeKillMsgList.
        HuntKillMsgItemModel _killMsgItemModel = new HuntKillMsgItemModel();
        _killMsgItemModel.killName = _killModel.name;
        _killMsgItemModel.deadName = _deadModel.name;
        ChangeKillMsgList(_killMsgItemModel);
        return _killMsgItemModel;
    }
    public void ChangeKillMsgList(HuntKillMsgItemModel _killMsgItemModel)
    {
        // Keeps only the three newest messages by dropping the oldest first. For example, [a,b,c]
        // plus d becomes [b,c,d].
        int _msgItemCount = 3;
        if (killMsgList.Count >= _msgItemCount)
        {
            killMsgList.RemoveAt(0);
        }
        killMsgList.Add(_killMsgItemModel);
    }
    #endregion
    public bool isShowHuntKillTipsWin;//是否显示战场边框
    public GradeInfo gradeInfo;
    /// <summary>
    /// Shared roster of match participants. SetRoomHeroData replaces it with a sorted copy, and
    /// HuntKillMyCancelMatch clears it.
    /// </summary>
    public List<HKHuntKillRoleModel> heroList = new List<HKHuntKillRoleModel>();
    /// <summary>
    /// Rooms turned bloody by ChangeRoomName, cleared on each HuntKillMatchSuccess.
    /// </summary>
    public List<HKHuntKillDefine.HuntKillRoom> xuexingRoom = new List<HKHuntKillDefine.HuntKillRoom>();
    public HKHuntKillDefine.HuntKillMatchState huntKillMatchState;
    public List<HuntKillMsgItemModel> killMsgList = new List<HuntKillMsgItemModel>();
    public void CloseKillTipsWinExecute()
    {
        // Strategy 1 enters the bloody land, and EnterXueXingScene resets the type to 0. Strategy
        // 2 shows the hunt-kill grades and leaves the type unchanged.
        if (closeKillTipsWinExecuteType == 0)
        {
            return;
        }
        if (closeKillTipsWinExecuteType == 1)
        {
            EnterXueXingScene();
        }
        if (closeKillTipsWinExecuteType == 2)
        {
            GradeShowManager.ShowHuntKill();
        }
    }
}
