/*
 * Shows the player's current team: it fills the member slots from HKTeamDataManager, turns on the
 * bottom panel and buttons that match the team type, and turns button clicks into team requests.
 * OnOpen clears the invite selection and calls SetData, which runs SetCommonInfo and then
 * SetRightData. It then hides the world-send tip and chooses between the city and scene button
 * groups. Join and remove callbacks patch single slots and then call SetExpAdd, which also
 * refreshes the leader-only buttons. For Rift, RiftInfernal and RiftNoble teams, a repeating
 * UpdatePassTime rewrites the target label every second until it is cancelled.
 */
using GameCore;
using GameCoreLib;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 组队Window
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.TeamInfoWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUITeamInfoWindow : HKUIWindowBase, HKGuideCommpant
{
    public UIButton btnClose;

    public AdvenceListContent m_wrap;
    public UIButton btnChat;
    public UIButton btnInviteAll;

    public UILabel labelTarget;
    public UILabel labelExpAdd;

    /// <summary>
    /// Member slots by position: slot i shows team player i, and only the first teamPlayerMaxNum
    /// slots are active.
    /// </summary>
    public HKUITeamInfoPlayerItem[] teamPlayerItems;

    public UIButton btnInvite;

    public GameObject cityBtnsObj;
    public UIButton btnEnter;

    public GameObject sceneBtnsObj;
    public UIButton btnBackscene;

    public UIButton btnTeamList;

    public GameObject downGuildBossTeamObj;
    public UISlider sliderProgress;
    public UILabel labelProgressNum;

    public GameObject downRiftObj;
    public UIButton btnRiftWorldSend;

    public GameObject downShenyunObj;
    public HKUIItem itemShenyun;
    public UIButton btnShenyunUse;
    public UILabel labelShenyunUseDes;
    public UIButton btnShenyunWorldSend;

    public GameObject battleOfAbyssObj;
    public UIButton btnMatchTeam;
    public UIButton btnbattleOfAbyssWorldSend;


    public GameObject copyOfMaterialObj;
    public GameObject chuangGuanObj;



    /// <summary>
    /// Shared tip opened by all three world-send buttons; OnOpen closes it so it does not stay
    /// visible from an earlier opening.
    /// </summary>
    public HKUITeamWorldSendTip worldSendTip;

    /// <summary>
    /// The invite-list item that is currently highlighted, or null; OnLeftItemClick compares
    /// against it to keep a single selection.
    /// </summary>
    private HKUITeamInfoInviteItem currItemLeft;

    void HKGuideCommpant.GuideProgress(HKGuideBaseData _baseData)
    {

    }
    void HKGuideCommpant.GuideClear()
    {

    }


    /// <summary>
    /// Wires the listeners once per instance. Every button except close goes to OnBtnClick, which
    /// tells them apart through UIButton.current. Close goes through UIEventListener to CloseWin.
    /// </summary>
    public void Awake()
    {
        UIEventListener.Get(btnClose.gameObject).onClick += CloseWin;
        EventDelegate.Add(btnChat.onClick, OnBtnClick);
        EventDelegate.Add(btnInviteAll.onClick, OnBtnClick);
        EventDelegate.Add(btnInvite.onClick, OnBtnClick);
        EventDelegate.Add(btnEnter.onClick, OnBtnClick);
        EventDelegate.Add(btnMatchTeam.onClick, OnBtnClick);
        EventDelegate.Add(btnbattleOfAbyssWorldSend.onClick, OnBtnClick);
        EventDelegate.Add(btnBackscene.onClick, OnBtnClick);
        EventDelegate.Add(btnTeamList.onClick, OnBtnClick);
        EventDelegate.Add(btnRiftWorldSend.onClick, OnBtnClick);
        EventDelegate.Add(btnShenyunUse.onClick, OnBtnClick);
        EventDelegate.Add(btnShenyunWorldSend.onClick, OnBtnClick);


        // Clicks in the invite list on the left go to the single-selection logic.
        m_wrap.onItemClick += OnLeftItemClick;
        for (int i = 0; i < teamPlayerItems.Length; i++)
        {
            teamPlayerItems[i].OnAvatarClick += OnAvatarClick;
        }
        // Registers with the guide manager under the full type name so guide steps can find this
        // window.
        HKGuideManager._instance.Register(this, this.gameObject, this.GetType().FullName);
    }
    public override void OnOpen()
    {
        base.OnOpen();
        // Clearing this first means the next SetLeftData will highlight its first item even if the
        // list reuses the same item object, because OnLeftItemClick returns early when the clicked
        // item equals currItemLeft.
        currItemLeft = null;
        SetData();
        worldSendTip.Close();

        // Inside the main city only the enter group is shown; anywhere else only the back-to-scene
        // group is shown.
        bool _isInMainCity = CommonTools.IsInMainCity();
        cityBtnsObj.SetActive(_isInMainCity);
        sceneBtnsObj.SetActive(!_isInMainCity);


        // The chat window is closed while this window opens; btnChat opens it again.
        HKUIManager._instance.CloseWindow(HKUIDefine.WindowType.ChatWindow);
    }
    public override void OnClose()
    {
        base.OnClose();
        // Stops the one-second UpdatePassTime repeat so it does not keep writing labels after the
        // window closes.
        ClosePassTime();
    }

    /// <summary>
    /// SetCommonInfo must run first: it activates the slots for the team size before SetRightData
    /// fills them, and SetRightData ends in SetExpAdd, which refreshes the leader-only buttons.
    /// </summary>
    public void SetData()
    {
        SetCommonInfo();
        SetRightData();
    }

    /// <summary>
    /// The close button does not close the window by itself. It asks for confirmation, and only
    /// Confirm sends RequestTeamExit; Cancel leaves everything as it was.
    /// </summary>
    void CloseWin(GameObject go)
    {
        HKDialogTools._instance.openCommonDialogWindow(
            (_result, data) =>
            {
                if (_result)
                {
                    HKRequestTeamManager.RequestTeamExit();
                }
            },
        "[ff0000]Confirm to quit team? [-]", null, "Cancel", "Confirm", NGUIText.Alignment.Center, false, true, true);
    }

    /// <summary>
    /// Matches the clicked button by reference against each field; a button not listed here does
    /// nothing.
    /// </summary>
    void OnBtnClick()
    {
        UIButton _button = UIButton.current;
        if (_button == btnChat)
        {
            HKUIManager._instance.OpenWindow(HKUIDefine.WindowType.ChatWindow, false);
        }
        else if (_button == btnInviteAll)
        {
            //发送到世界聊天频道
            HKRequestTeamManager.RequestTeamInvite(HKTeamDataManager._instance.GetMyTeamTargetModel(), 2, 0);
        }
        else if (_button == btnInvite)
        {
            // OnInviteClick invites the player selected in the left list after checking several
            // conditions.
            OnInviteClick();
        }
        else if (_button == btnEnter)
        {
            HKRequestTeamManager.RequestEnterScene();
        }
        else if (_button == btnMatchTeam)
        {
            HKRequestTeamManager.RequestMatchTeam();
        }
        else if (_button == btnRiftWorldSend)
        {
            // Rift, Shenyun and abyss teams all share the same world-send tip.
            worldSendTip.Open();
        }
        else if (_button == btnShenyunUse)
        {
            HKLandOfGodManager._instance.UseTanLan();
        }
        else if (_button == btnShenyunWorldSend)
        {
            worldSendTip.Open();
        }
        else if (_button == btnbattleOfAbyssWorldSend)
        {
            worldSendTip.Open();
        }
        else if (_button == btnBackscene)
        {
            // Only closes this window, which returns the player to the scene they were in.
            HKUIManager._instance.CloseWindow(HKUIDefine.WindowType.TeamInfoWindow);//返回副本
        }
        else if (_button == btnTeamList)
        {
            // Requests the team list for the current target before closing this window.
            HKRequestTeamManager.RequestTeamList(HKTeamDataManager._instance.GetMyTeamTargetModel());
            HKUIManager._instance.CloseWindow(HKUIDefine.WindowType.TeamInfoWindow);
        }
    }

    /// <summary>
    /// The wrap list takes plain objects, so the models are converted first. A non-empty list
    /// auto-selects its first item. An empty list leaves currItemLeft unchanged.
    /// </summary>
    public void SetLeftData(List<HKUITeamInfoInviteModel> _list)
    {
        m_wrap.setData(_list.ConvertAll(l => (object)l));
        if (_list.Count > 0)
        {
            OnLeftItemClick(m_wrap.GetItem(0));
        }
    }
    /// <summary>
    /// Keeps a single selection: clicking the selected item again does nothing, and otherwise the
    /// old item is unhighlighted before the new one is highlighted.
    /// </summary>
    void OnLeftItemClick(BaseListItem _item)
    {
        HKUITeamInfoInviteItem _newItem = _item as HKUITeamInfoInviteItem;
        if (currItemLeft == _newItem)
        {
            return;
        }
        if (currItemLeft != null)
        {
            currItemLeft.ChangeSelect(false);
        }
        currItemLeft = _newItem;
        currItemLeft.ChangeSelect(true);
    }

    /// <summary>
    /// Rebuilds every slot from the team list. For example, with 5 slots and 2 players, slots 0 and
    /// 1 get the players and slots 2 to 4 get null, which empties them.
    /// </summary>
    void SetRightData()
    {
        List<HKUITeamInfoPlayerModel> _list = HKTeamDataManager._instance.GetMyTeamPlayers();
        for (int i = 0; i < teamPlayerItems.Length; i++)
        {
            HKUITeamInfoPlayerItem _item = teamPlayerItems[i];
            if (_list.Count > i)
            {
                _item.SetData(_list[i], i);
            }
            else
            {
                _item.SetData(null, i);
            }
        }
        SetExpAdd();
    }

    /// <summary>
    /// Puts the new member into the first empty slot, so gaps left by removals are filled first. If
    /// no slot is empty the member is not shown, but the bonus text and buttons are still
    /// refreshed.
    /// </summary>
    public void TeamNewJoinBack(HKUITeamInfoPlayerModel _model)
    {
        for (int i = 0; i < teamPlayerItems.Length; i++)
        {
            HKUITeamInfoPlayerItem _item = teamPlayerItems[i];
            if (_item.GetData() == null)
            {
                _item.SetData(_model, i);
                break;
            }
        }
        SetExpAdd();
    }

    /// <summary>
    /// Clears the slot whose player id matches, without shifting the others, so the remaining
    /// members keep their positions. Every other occupied slot re-evaluates its leader icon.
    /// </summary>
    public void TeamRemovePlayerBack(int _playerId)
    {
        for (int i = 0; i < teamPlayerItems.Length; i++)
        {
            HKUITeamInfoPlayerItem _item = teamPlayerItems[i];
            if (_item.GetData() != null)
            {
                if (_item.GetData().playerAvtarVo.id == _playerId)
                {
                    _item.SetData(null, i);
                }
                else
                {
                    _item.SetLearderIcon();
                }
            }
        }
        SetExpAdd();
    }

    /// <summary>
    /// Like the single-id overload, but a slot is cleared only when both the player id and the
    /// server id match, so players with the same id on different servers are told apart.
    /// </summary>
    public void TeamRemovePlayerBack(int _playerId, int _playerServerId)
    {
        for (int i = 0; i < teamPlayerItems.Length; i++)
        {
            HKUITeamInfoPlayerItem _item = teamPlayerItems[i];
            if (_item.GetData() != null)
            {
                if (_item.GetData().playerAvtarVo.id == _playerId
                    && _item.GetData().serverId == _playerServerId)
                {
                    _item.SetData(null, i);
                }
                else
                {
                    _item.SetLearderIcon();
                }
            }
        }
        SetExpAdd();
    }

    /// <summary>
    /// Without a selected item nothing happens. Otherwise the checks run in order: leader, not
    /// yourself, not already in the team. The first check that fails shows a message and stops.
    /// Passing all sends invite type 1 with the player id, unlike the world broadcast, which uses
    /// type 2 and id 0.
    /// </summary>
    void OnInviteClick()
    {
        if (null != currItemLeft)
        {
            int _pId = currItemLeft.GetCurrData().id;

            if (!HKTeamDataManager._instance.IsMyTeamLeader()) //队长才能邀请
            {
                HKMsgTipsTools._instance.sendRoleMsg("Only leader can invite");
                return;
            }

            if(HKSpriteManager._instance.Hero.Data.id == _pId)
            {
                HKMsgTipsTools._instance.sendRoleMsg("Unable to invite yourself");
                return;
            }

            if (HKTeamDataManager._instance.MyTeamHavePlayer(_pId)) //判断目标玩家是否已经在队伍中
            {
                HKMsgTipsTools._instance.sendRoleMsg("The player is already in the team");
                return;
            }

            HKRequestTeamManager.RequestTeamInvite(HKTeamDataManager._instance.GetMyTeamTargetModel(), 1, _pId);//组队邀请
        }

    }

    /// <summary>
    /// Only the team leader can kick, and clicking their own avatar is ignored. The kick request is
    /// sent only after the dialog is confirmed; the player's name is shown in the highlight color.
    /// </summary>
    void OnAvatarClick(HKUITeamInfoPlayerModel _model)
    {
        bool _isMe = HKTeamDataManager._instance.IsMyTeamLeader();
        if (!_isMe)
        {
            return;
        }
        if(_model.playerAvtarVo.id == HKSpriteManager._instance.Hero.Data.id)
        {
            return;
        }
        HKDialogTools._instance.openCommonDialogWindow(
            (_result, data) =>
            {
                if (_result)
                {
                    HKRequestTeamManager.RequestKickOut(_model);
                }
            },
        string.Format("Confirm to expel [{1}]{0}[-]?", _model.playerAvtarVo.name_i18n, HKFontColorDefine.H_1ECD9B), null, "Cancel", "Confirm", NGUIText.Alignment.Center, false, true, true);
    }


    /// <summary>
    /// The bonus line is hidden for BattleOfAbyss, CopyOfMaterial and ChuangGuan teams. Otherwise
    /// each bonus is highlighted once it is reached: with 2 players the 2-player bonus is
    /// highlighted and the 3-player bonus stays in the base color. ChangeButtonState runs in every
    /// case.
    /// </summary>
    void SetExpAdd()
    {
        HKUITeamTargetModel _myTeamModel = HKTeamDataManager._instance.GetMyTeamTargetModel();
        bool _isShow = _myTeamModel.teamType != HKTeamDefine.TeamType.BattleOfAbyss &&
            _myTeamModel.teamType != HKTeamDefine.TeamType.CopyOfMaterial &&
            _myTeamModel.teamType != HKTeamDefine.TeamType.ChuangGuan;
        labelExpAdd.gameObject.SetActive(_isShow);
        if (_isShow)
        {
            int _num = HKTeamDataManager._instance.GetMyTeamPlayserNum();
            labelExpAdd.text = string.Format("[{2}]2-player team bonus: [{3}]{0}%[-]       3-player team bonus: [{4}]{1}%[-]", HKGameParam.team_add_2, HKGameParam.team_add_3,
                HKFontColorDefine.H_99ADE5,
                _num < 2 ? HKFontColorDefine.H_99ADE5 : HKFontColorDefine.H_1ECD9B,
                _num < 3 ? HKFontColorDefine.H_99ADE5 : HKFontColorDefine.H_1ECD9B);
        }

        ChangeButtonState();
    }
    void ChangeButtonState()
    {
        //需要队长才能点击的按钮队长才显示
        bool _isLeader = HKTeamDataManager._instance.IsMyTeamLeader();
        btnInvite.gameObject.SetActive(_isLeader);
        btnEnter.gameObject.SetActive(_isLeader && HKTeamDataManager._instance.GetMyTeamTargetModel().teamType != HKTeamDefine.TeamType.BattleOfAbyss);//深渊的匹配结束后会自动开启

        // Match is leader-only with no team-type condition, unlike Enter.
        btnMatchTeam.gameObject.SetActive(_isLeader);
    }



    /// <summary>
    /// Hides the slots beyond the team's size: with teamPlayerMaxNum 3 and 5 slots, slots 0 to 2
    /// are active. It then turns on the bottom panel for the team type and fills the target label.
    /// RiftNoble has a target label but no bottom panel here.
    /// </summary>
    void SetCommonInfo()
    {
        HKUITeamTargetModel _myTeamModel = HKTeamDataManager._instance.GetMyTeamTargetModel();

        //界面上玩家的显示
        int _playerMaxNum = _myTeamModel.teamPlayerMaxNum;
        for (int i = 0; i < teamPlayerItems.Length; i++)
        {
            teamPlayerItems[i].gameObject.SetActive(_playerMaxNum > i);
        }

        downGuildBossTeamObj.SetActive(_myTeamModel.teamType == HKTeamDefine.TeamType.GuildBoss);
        downRiftObj.SetActive(_myTeamModel.teamType == HKTeamDefine.TeamType.Rift || _myTeamModel.teamType == HKTeamDefine.TeamType.RiftInfernal );
        downShenyunObj.SetActive(_myTeamModel.teamType == HKTeamDefine.TeamType.Shenyunzhidi);
        battleOfAbyssObj.SetActive(_myTeamModel.teamType == HKTeamDefine.TeamType.BattleOfAbyss);
        copyOfMaterialObj.SetActive(_myTeamModel.teamType == HKTeamDefine.TeamType.CopyOfMaterial);
        chuangGuanObj.SetActive(_myTeamModel.teamType == HKTeamDefine.TeamType.ChuangGuan);
        switch (_myTeamModel.teamType)
        {
            case HKTeamDefine.TeamType.GuildBoss://公会BOSS
                // The casts rely on the runtime type of the model matching its teamType; a
                // mismatch throws InvalidCastException.
                SetCommonGuildBoss((HKUITeamTargetModelGuildBoss)_myTeamModel);
                break;
            case HKTeamDefine.TeamType.Shenyunzhidi:
                SetCommonShenyun((HKUITeamTargetModelShenyunzhidi)_myTeamModel);
                break;
            case HKTeamDefine.TeamType.Rift:
                SetCommonRift((HKUITeamTargetModelRift)_myTeamModel);
                break;
            case HKTeamDefine.TeamType.RiftInfernal:
                SetCommonRiftInfernal((HKUITeamTargetModelRiftInfernal)_myTeamModel);
                break;
            case HKTeamDefine.TeamType.RiftNoble:
                SetCommonRiftNoble((HKUITeamTargetModelRiftNoble)_myTeamModel);
                break;
            case HKTeamDefine.TeamType.BattleOfAbyss:
                SetCommonBattleOfAbyss((HKUITeamTargetModelBattleOfAbyss)_myTeamModel);
                break;
            case HKTeamDefine.TeamType.CopyOfMaterial:
                SetCommonCopyOfMaterial((HKUITeamTargetModelCopyOfMaterial)_myTeamModel);
                break;
            case HKTeamDefine.TeamType.ChuangGuan:
                SetCommonChuangGuan((HKUITeamTargetModelChuangGuan)_myTeamModel);
                break;
            default:
                break;
        }

        UpdatePassTime();//主动更新一次时间
        // Cancelling before restarting means repeated SetCommonInfo calls never stack several
        // repeats. UpdatePassTime has already run once, so the rift label is correct before the
        // first tick.
        ClosePassTime();
        if (_myTeamModel.teamType == HKTeamDefine.TeamType.Rift
            || _myTeamModel.teamType == HKTeamDefine.TeamType.RiftInfernal
            || _myTeamModel.teamType == HKTeamDefine.TeamType.RiftNoble) //深渊裂隙界面显示时间信息
        {
            // Unity finds the method by this string, so renaming UpdatePassTime without changing
            // the string silently stops the timer.
            InvokeRepeating("UpdatePassTime", 0f, 1f);
        }
    }
    void SetCommonGuildBoss(HKUITeamTargetModelGuildBoss _model)
    {
        labelTarget.text = _model.TeamInfoTargetDes;

        // The boss config is looked up by id, turned into a display level from the guild data, and
        // the chapter progress is drawn into the shared slider and label.
        table_guild_boss_config _bossConfigTemp = DataBaseManager<HKGuildBossConfigManager, table_guild_boss_config>._instance.GetData(_model.guildBossConfigId);
        int _lv = HKGuildNetData._instance.GetShowLevelByChapter(_bossConfigTemp);
        HKGuildDefine.SetGuildBossProgress(_bossConfigTemp.chapter_id, _lv, this.labelProgressNum, this.sliderProgress);
    }
    void SetCommonShenyun(HKUITeamTargetModelShenyunzhidi _model)
    {
        labelTarget.text = _model.TeamInfoTargetDes;

        // Shows a fixed item with an automatic tooltip, tagged with this window's type.
        itemShenyun.SetData(2510, CommonTools.HKUIItemType.ShowAutoTip, HKUIDefine.WindowType.TeamInfoWindow);

    }
    void SetCommonRift(HKUITeamTargetModelRift _model)
    {
        labelTarget.text = _model.TeamInfoTargetDes;
    }
    void SetCommonRiftInfernal(HKUITeamTargetModelRiftInfernal _model)
    {
        labelTarget.text = _model.TeamInfoTargetDes;
    }
    void SetCommonRiftNoble(HKUITeamTargetModelRiftNoble _model)
    {
        labelTarget.text = _model.TeamInfoTargetDes;
    }
    void SetCommonBattleOfAbyss(HKUITeamTargetModelBattleOfAbyss _model)
    {
        labelTarget.text = _model.TeamInfoTargetDes;
    }
    void SetCommonCopyOfMaterial(HKUITeamTargetModelCopyOfMaterial _model)
    {
        labelTarget.text = _model.TeamInfoTargetDes;
    }
    void SetCommonChuangGuan(HKUITeamTargetModelChuangGuan _model)
    {
        labelTarget.text = _model.TeamInfoTargetDes;
    }
    /// <summary>
    /// Cancels by name, so it stops only the UpdatePassTime repeat and is harmless when none is
    /// scheduled.
    /// </summary>
    void ClosePassTime()
    {
        this.CancelInvoke("UpdatePassTime");
    }
    /// <summary>
    /// Overwrites the static target text with a description built from the rift model. With no team
    /// model, or a non-rift type, it cancels its own repeat instead.
    /// </summary>
    void UpdatePassTime()
    {
        HKUITeamTargetModel _myTeamModel = HKTeamDataManager._instance.GetMyTeamTargetModel();
        if (_myTeamModel == null)
        {
            ClosePassTime();
            return;
        }
        if (_myTeamModel.teamType == HKTeamDefine.TeamType.Rift)
        {
            labelTarget.text = HKTeamDefine.GetRiftTeamTargetDesc((HKUITeamTargetModelRift)_myTeamModel);
        }
        else if (_myTeamModel.teamType == HKTeamDefine.TeamType.RiftInfernal)
        {
            labelTarget.text = HKTeamDefine.GetRiftInfernalTeamTargetDesc((HKUITeamTargetModelRiftInfernal)_myTeamModel);
        }else if(_myTeamModel.teamType == HKTeamDefine.TeamType.RiftNoble)
        {
            labelTarget.text = HKTeamDefine.GetRiftNobleTeamTargetDesc((HKUITeamTargetModelRiftNoble)_myTeamModel);
        }
        else
        {
            //不需要时间信息
            ClosePassTime();
        }
    }
}
