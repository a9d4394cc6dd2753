/*
 * Static team helpers in two halves. The Request methods turn UI actions into SendParams calls,
 * choosing a message code and payload from the team type and, for BattleOfAbyss, from the
 * HKTeamDefine.kuafu flag. The methods in the callback region apply server replies to shared
 * singletons: HKTeamDataManager holds my team, HKUIManager the team windows, HKSpriteManager the
 * hero. For a cross-server fight, TeamSpanningServerRoomIdBack drops the current connection,
 * connects to the given address and then calls RequestTeamSpanningEnter. Callers must pass the
 * model subclass that matches teamType, because the branches cast to it.
 */
using UnityEngine;
using System.Collections.Generic;
using XLua;

[Hotfix]
public class HKRequestTeamManager{
	public static void RequestTeamList(HKUITeamTargetModel _teamTargetModel)
	{
		// These are separate ifs rather than else-ifs, so at most one matches. A team type with no
		// branch here, such as GuildBoss, sends nothing. Payload widths differ by type.
		// Shenyunzhidi difficulty and the ChuangGuan tower type are cast to byte, which wraps
		// above 255 in the default unchecked context (256 becomes 0). Rift ids and
		// tanlan_config_id go as int, and BattleOfAbyss sends only the type.
		if (_teamTargetModel.teamType == HKTeamDefine.TeamType.Shenyunzhidi) {
			int difficulty = ((HKUITeamTargetModelShenyunzhidi)_teamTargetModel).difficulty;
			HKRequestManager.getInstance().SendParams(102801, (byte)_teamTargetModel.teamType, (byte)difficulty);
		}
		if (_teamTargetModel.teamType == HKTeamDefine.TeamType.Rift) {
			int id = ((HKUITeamTargetModelRift)_teamTargetModel).id;
			HKRequestManager.getInstance().SendParams(102801, (byte)_teamTargetModel.teamType, id);
		}
		if (_teamTargetModel.teamType == HKTeamDefine.TeamType.RiftInfernal) {
			int id = ((HKUITeamTargetModelRiftInfernal)_teamTargetModel).id;
			HKRequestManager.getInstance().SendParams(102801, (byte)_teamTargetModel.teamType, id);
		}
		if (_teamTargetModel.teamType == HKTeamDefine.TeamType.RiftNoble) {
			int id = ((HKUITeamTargetModelRiftNoble)_teamTargetModel).id;
			HKRequestManager.getInstance().SendParams(102801, (byte)_teamTargetModel.teamType, id);
		}
		if (_teamTargetModel.teamType == HKTeamDefine.TeamType.BattleOfAbyss) {
			HKRequestManager.getInstance().SendParams(102801, (byte)_teamTargetModel.teamType);
		}
        if (_teamTargetModel.teamType == HKTeamDefine.TeamType.CopyOfMaterial)
        {
            int tanlan_config_id = ((HKUITeamTargetModelCopyOfMaterial)_teamTargetModel).tanlan_config_id;
            HKRequestManager.getInstance().SendParams(102801, (byte)_teamTargetModel.teamType, tanlan_config_id);
        }
        if (_teamTargetModel.teamType == HKTeamDefine.TeamType.ChuangGuan)
        {
            int lianyu_tower_team_type = ((HKUITeamTargetModelChuangGuan)_teamTargetModel).lianyu_tower_team_type;
            HKRequestManager.getInstance().SendParams(102801, (byte)_teamTargetModel.teamType, (byte)lianyu_tower_team_type);
        }
    }
    
    // 队伍信息发送
    public static void RequestTeamCreate(HKUITeamTargetModel _model)
    {
		// Uses the same dispatch by type as RequestTeamList, but as an else-if chain, and it adds
		// GuildBoss, whose config id goes as an int. A mismatched model subclass throws
		// InvalidCastException at the cast.
		if (_model.teamType == HKTeamDefine.TeamType.Shenyunzhidi) {
			HKUITeamTargetModelShenyunzhidi m = (HKUITeamTargetModelShenyunzhidi)_model;
			HKRequestManager.getInstance().SendParams(102802, (byte)_model.teamType, (byte)m.difficulty);

		}else if(_model.teamType == HKTeamDefine.TeamType.GuildBoss)
		{
			HKUITeamTargetModelGuildBoss m = (HKUITeamTargetModelGuildBoss)_model;
			HKRequestManager.getInstance().SendParams(102802, (byte)_model.teamType, m.guildBossConfigId);

		}else if(_model.teamType == HKTeamDefine.TeamType.Rift)
		{
			HKUITeamTargetModelRift m = (HKUITeamTargetModelRift)_model;
			HKRequestManager.getInstance().SendParams(102802, (byte)_model.teamType, m.id);

		}else if(_model.teamType == HKTeamDefine.TeamType.RiftInfernal)
		{
			HKUITeamTargetModelRiftInfernal m = (HKUITeamTargetModelRiftInfernal)_model;
			HKRequestManager.getInstance().SendParams(102802, (byte)_model.teamType, m.id);

		}else if(_model.teamType == HKTeamDefine.TeamType.RiftNoble)
		{
			HKUITeamTargetModelRiftNoble m = (HKUITeamTargetModelRiftNoble)_model;
			HKRequestManager.getInstance().SendParams(102802, (byte)_model.teamType, m.id);

		}else if(_model.teamType == HKTeamDefine.TeamType.BattleOfAbyss)
		{
            // The kuafu flag changes only the BattleOfAbyss path here. It then sends 107807 with
            // no payload, the code in the name of the class whose parseData reads a team id and
            // calls TeamCreateBack.
            if (HKTeamDefine.kuafu)
            {
                HKRequestManager.getInstance().SendParams(107807);
            }
            else
            {
                HKRequestManager.getInstance().SendParams(102802, (byte)_model.teamType);
            }
		} else if (_model.teamType == HKTeamDefine.TeamType.CopyOfMaterial)
        {
            int tanlan_config_id = ((HKUITeamTargetModelCopyOfMaterial)_model).tanlan_config_id;
            HKRequestManager.getInstance().SendParams(102802, (byte)_model.teamType,tanlan_config_id);
        }
        else if (_model.teamType == HKTeamDefine.TeamType.ChuangGuan)
        {
            int lianyu_tower_team_type = ((HKUITeamTargetModelChuangGuan)_model).lianyu_tower_team_type;
            HKRequestManager.getInstance().SendParams(102802, (byte)_model.teamType, (byte)lianyu_tower_team_type);
        }
    }

	public static void RequestTeamJoin(HKTeamDefine.TeamType _teamType , int _teamId)
	{
        // The cross-server join sends only the team id, with no type byte. Every other case sends
        // the type as a byte and then the id.
        if (HKTeamDefine.kuafu && _teamType == HKTeamDefine.TeamType.BattleOfAbyss)
        {
            HKRequestManager.getInstance().SendParams(107812,_teamId);
        }
        else
        {
            HKRequestManager.getInstance().SendParams(102803, (byte)_teamType, _teamId);
        }
    }
	
	public static void RequestTeamInvite(HKUITeamTargetModel _model , int _type , int _playerId)
	{
		// _type 1 adds the invited player's id. Any other value sends no player id. On the
		// cross-server BattleOfAbyss path, _model must be an HKUITeamTargetModelBattleOfAbyss so
		// that its teamId can be read. _type is narrowed to a byte in every branch.
		if (_type == 1) {
            if (HKTeamDefine.kuafu && _model.teamType == HKTeamDefine.TeamType.BattleOfAbyss) {
                int __teamId = ((HKUITeamTargetModelBattleOfAbyss)_model).teamId;
                HKRequestManager.getInstance().SendParams(107815, (byte)_type , __teamId ,_playerId);
            }else
            {
                HKRequestManager.getInstance().SendParams(102806, (byte)_type , _playerId);
            }
		} else {
			if (HKTeamDefine.kuafu && _model.teamType == HKTeamDefine.TeamType.BattleOfAbyss) {
				int __teamId = ((HKUITeamTargetModelBattleOfAbyss)_model).teamId;
                    HKRequestManager.getInstance().SendParams(107815, (byte)_type , __teamId);

            } else {
                    HKRequestManager.getInstance().SendParams(102806, (byte)_type);
			}
		}
		// The tip is shown on every call, right after sending and before any reply arrives.
		HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Team invitation sent!",PopMsgConfigService.PopWinShowType.ROLE_MSG);
	}
	
	public static void RequestTeamExit()
	{
        // The && short-circuits, so the current team model is read only when kuafu is set. That
        // path relies on GetMyTeamTargetModel returning a model.
        if (HKTeamDefine.kuafu && HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance().GetMyTeamTargetModel().teamType == HKTeamDefine.TeamType.BattleOfAbyss)
        {
            HKRequestManager.getInstance().SendParams(107811);
        }
        else
        {
            HKRequestManager.getInstance().SendParams(102807);
        }

    }
	public static void RequestKickOut(HKUITeamInfoPlayerModel _player)
	{
        if (HKTeamDefine.kuafu && HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance().GetMyTeamTargetModel().teamType == HKTeamDefine.TeamType.BattleOfAbyss)
        {
            // The cross-server kick pairs the member's serverId with the avatar id. This matches
            // the (id, serverId) lookups in TeamSpanningServerExit.
            HKRequestManager.getInstance().SendParams(107814, _player.serverId, _player.playerAvtarVo.id);
        } else {
            HKRequestManager.getInstance().SendParams(102808, _player.playerAvtarVo.id);
        }
    }
	public static void RequestEnterScene()
	{
		HKRequestManager.getInstance().SendParams(102809);
	}

	public static void RequestMatchTeam()
	{
        // Matching and cancelling pick their code from kuafu alone, whatever the team type, unlike
        // create and join.
        if (HKTeamDefine.kuafu)
        {
            HKRequestManager.getInstance().SendParams(107809);
        }
        else
        {
            HKRequestManager.getInstance().SendParams(102813);
        }
    }
	public static void ReqCancelMatchTeam()
	{
        if (HKTeamDefine.kuafu)
        {
            HKRequestManager.getInstance().SendParams(107810);
        }
        else
        {
            HKRequestManager.getInstance().SendParams(102817);
        }

    }


	public static void RequestTeamTarget(HKTeamDefine.TeamType _teamType)
	{
		// The team type goes as a single byte, so enum values above 255 would wrap.
		HKRequestManager.getInstance().SendParams(102810, (byte)_teamType);
	}
	public static void RequestTeamWorldSend(string _str)
	{
		// The string is passed to SendParams as given.
		HKRequestManager.getInstance().SendParams(102811, _str);
	}
	public static void RequestTeamQuickJoin(HKTeamDefine.TeamType _teamType)
	{
        // In kuafu mode the _teamType argument is not sent.
        if (HKTeamDefine.kuafu)
        {
            HKRequestManager.getInstance().SendParams(107808);
        }
        else
        {
            HKRequestManager.getInstance().SendParams(102812,(byte)_teamType);
        }
    }
	public static void RequestTeamSpanningEnter(int _roomId)
	{
		// The hero must exist here. Its current id is sent, before TeamSpanningServerChangeHeroId
		// replaces it, together with the account's physical server id.
		int serverId = HKSingletonMonoBehaviour<HKAccountData>.GetInstance().ServerPhysicsId;
		int heroId = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id;
		HKRequestManager.getInstance().SendParams(107813,_roomId , serverId , heroId);
	}
	
	#region   回调
	public static void TeamListBack(HKUITeamTargetModel _targetModel,List<HKUITeamListItemModel> _list)
	{
		HKUITeamListWindow listWindow = null;
		// Opens the list window if it is closed, otherwise fetches the open one. If neither call
		// yields a window, the list is dropped.
		if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance ().IsOpen (HKUIDefine.WindowType.TeamListWindow)) {
			listWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUITeamListWindow>(HKUIDefine.WindowType.TeamListWindow, false);
		} else {
			listWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUITeamListWindow>(HKUIDefine.WindowType.TeamListWindow, false);
		}
		if (null == listWindow) {
			return;
		}
		listWindow.SetData (_targetModel,_list);
    }
	public static void TeamCreateBack(HKUITeamTargetModel _targetModel)
	{
		// The create reply carries only the target model, so the team is built locally as one
		// member: the hero, marked leader. Its serverId is set so that lookups keyed by (id,
		// serverId) can find it later.
		List<HKUITeamInfoPlayerModel> _list = new List<HKUITeamInfoPlayerModel> ();
		HKUITeamInfoPlayerModel _model = new HKUITeamInfoPlayerModel ();
		_model.isLeader = true;
		_model.serverId = HKSingletonMonoBehaviour<HKAccountData>.GetInstance().ServerPhysicsId;
		_model.playerAvtarVo = HKPlayerAvatarCommand.GetPlayerAvatarVoByHKPlayerl (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero);
		_list.Add (_model);
		// The team data is stored before any window is opened or closed.
		HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance ().SetMyTeam (_targetModel, _list);
		// In the main city the team info window opens. Elsewhere only the list window is closed
		// and no team window is shown.
		if (CommonTools.IsInMainCity ()) {
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUITeamInfoWindow>(HKUIDefine.WindowType.TeamInfoWindow, false);
		} else {
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TeamListWindow,true);
		}
	}
	public static void TeamJoinBack(HKUITeamTargetModel _targetModel,List<HKUITeamInfoPlayerModel> _players)
	{
		// Closes the notice tip first, then replaces my team with the player list from the server.
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance ().CloseWindow (HKUIDefine.WindowType.TeamNoticeTip,true);
		HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance ().SetMyTeam (_targetModel, _players);
		if (CommonTools.IsInMainCity ()) {
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUITeamInfoWindow>(HKUIDefine.WindowType.TeamInfoWindow, false);
		} else {
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TeamListWindow,true);
		}
	}
	public static void TeamJoinOtherPlayerBack(HKUITeamInfoPlayerModel _player)
	{
		// The data is updated even when the team info window is closed. The window is told only if
		// it is open.
		HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance ().MyTeamAddPlayer (_player);
		HKUITeamInfoWindow _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUITeamInfoWindow>(HKUIDefine.WindowType.TeamInfoWindow, false);
		if (null != _window) {
			_window.TeamNewJoinBack (_player);
		}
	}
	public static void TeamInfoInviteListBack(List<HKUITeamInfoInviteModel> _list)
	{
		HKUITeamInfoWindow _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUITeamInfoWindow>(HKUIDefine.WindowType.TeamInfoWindow, false);
		// If the team info window is not open, the invite list is discarded.
		if (null == _window) {
			return;
		}
		_window.SetLeftData (_list);
	}
	public static void TeamInvaiteAddBack(HKUITeamInviteModel _model)
	{
		// Only stores the invite; nothing is shown here.
		HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance ().AddTeamInvite(_model);
	}
	
	public static void TeamExit(int _exitId , int _type ,int _teamLeader)
	{
		// The member is fetched before MyTeamRemovePlayer, because the messages below need the
		// member's name. This lookup uses the id alone.
		HKUITeamInfoPlayerModel player = HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance ().GetSpriteIdForMyTeam(_exitId);
		// If the leaver is the hero, the whole team is dropped and the window closed. Otherwise
		// only that member is removed.
		if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance ().Hero.Data.id == _exitId) {
			// _type 1 means the player quit. Any other value is reported as an expulsion.
			if (_type == 1) {
				HKSingletonMonoBehaviour <HKMsgTipsTools> . GetInstance ().sendRoleMsg ("You quit the team",PopMsgConfigService.PopWinShowType.ROLE_MSG);
			} else {
				HKSingletonMonoBehaviour <HKMsgTipsTools> . GetInstance ().sendRoleMsg ("You are expelled from the team",PopMsgConfigService.PopWinShowType.ROLE_MSG);
			}
			HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance ().ExitTeam ();
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TeamInfoWindow,true);
		} else {
			if (_type == 1) {
				HKSingletonMonoBehaviour <HKMsgTipsTools> . GetInstance ().sendRoleMsg (string.Format("{0} quit the team",player.playerAvtarVo.name_i18n),PopMsgConfigService.PopWinShowType.ROLE_MSG);
			} else {
				HKSingletonMonoBehaviour <HKMsgTipsTools> . GetInstance ().sendRoleMsg (string.Format("{0} expelled from the team",player.playerAvtarVo.name_i18n),PopMsgConfigService.PopWinShowType.ROLE_MSG);
			}
			HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance ().MyTeamRemovePlayer (_exitId);
            // The leader changes only on a quit. After a kick, the current leader stays.
            if (_type == 1)
            {
                HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance().MyTeamChangeLeader(_teamLeader);
            }
			HKUITeamInfoWindow _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUITeamInfoWindow>(HKUIDefine.WindowType.TeamInfoWindow, false);
			if (null != _window) {
				_window.TeamRemovePlayerBack (_exitId);
			}
		}
	}
	public static void TeamSpanningServerExit(int _exitServerId , int _exitId , int _type , int _teamLeaderServerId , int _teamLeader)
	{
		// Same flow as TeamExit, but every lookup, removal and leader change is keyed by both id
		// and serverId. The hero is detected by player.IsHero rather than by comparing ids.
		HKUITeamInfoPlayerModel player = HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance ().GetSpriteIdForMyTeam(_exitId , _exitServerId);
		if (player.IsHero) {
			if (_type == 1) {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You quit the team",PopMsgConfigService.PopWinShowType.ROLE_MSG);
			} else {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You are expelled from the team",PopMsgConfigService.PopWinShowType.ROLE_MSG);
			}
			HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance ().ExitTeam ();
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TeamInfoWindow,true);
		} else {
			if (_type == 1) {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("{0} quit the team", player.playerAvtarVo.name_i18n),PopMsgConfigService.PopWinShowType.ROLE_MSG);
			} else {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("{0} expelled from the team", player.playerAvtarVo.name_i18n),PopMsgConfigService.PopWinShowType.ROLE_MSG);
			}
			HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance ().MyTeamRemovePlayer (_exitId , _exitServerId);
			// As in TeamExit, the leader is replaced only when _type is 1.
			if (_type == 1) {
				HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance().MyTeamChangeLeader(_teamLeader , _teamLeaderServerId);
			}
			HKUITeamInfoWindow _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUITeamInfoWindow>(HKUIDefine.WindowType.TeamInfoWindow, false);
			if (null != _window) {
				_window.TeamRemovePlayerBack (_exitId , _exitServerId);
			}
		}
	}


	public static void TeamSceneHurtBack(List<HKUITeamSceneHurtItemModel> _list , HKUITeamSceneHurtItemModel _myHurtModel , int _liexiBossConfigId)
	{
		HKUITeamSceneWindow _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUITeamSceneWindow>(HKUIDefine.WindowType.TeamSceneWindow, false);
		// Updates happen only while the scene window is open. The rift rank reward panel is fed
		// only inside the three rift scenes, using my own ranking number.
		if (null != _window) {
			_window.hurt.SetHurtData(_list , _myHurtModel);
			if (CommonTools.IsInRift() || CommonTools.IsInRiftInfernal() || CommonTools.IsInRiftNoble()) {
				_window.riftRankReward.SetData(_list,_myHurtModel.rankingNum , _liexiBossConfigId);
			}
		}
    }
	public static void TeamScenePlayerHPBack(int _playerId , float _progressHP)
	{
		// _progressHP is the fraction passed on to the team data, keyed by player id.
		HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance ().ChangeTeamPlayerHP (_playerId, _progressHP);
	}
	/// <summary>
	/// 队伍副本里主角血量改变 组队情况下自动发送血量
	/// </summary>
	public static void TeamSceneMyHPChange()
	{
		// Leaves without work in the main city or without a team.
		if (CommonTools.IsInMainCity ()) {
			return;
		}
		if (!HKSingletonMonoBehaviour<HKTeamDataManager> .GetInstance ().IsHaveTeam () ) {
			return;
		}
		if (HKSingletonMonoBehaviour<HKTeamDataManager> .GetInstance ().GetMyTeamPlayserNum () > 1) {
			return;
		}
		HKSpriteData _data = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance ().Hero.Data;
		// The float casts avoid integer division. For example, 350 / 1000 gives 0.35 instead of 0.
		// An hp_max of 0 yields Infinity or NaN.
		float _progressHP = (float)_data.HP / (float)_data.hp_max;
		// Writes the hero's fraction into local team data under the hero's current id; it sends
		// nothing.
		HKSingletonMonoBehaviour<HKTeamDataManager> .GetInstance ().ChangeTeamPlayerHP (_data.id , _progressHP);
	}
	public static void TeamSceneBossReviveCDBack(HKUITeamSceneMaxHurtPlayer _model)
	{
		// The boss death is shown only if the scene window is open; otherwise it is dropped.
		HKUITeamSceneWindow _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUITeamSceneWindow>(HKUIDefine.WindowType.TeamSceneWindow, false);
		if (null != _window) {
			_window.hurt.SetBossDead (_model);
		}
	}

	public static void TeamSpanningServerTeamType(int _type)
	{
		// 1 opens the match window, 2 shows a tip and leaves that window open, and 3 shows a
		// timeout tip and closes it. Other values do nothing.
		if (_type == 1) {
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TeamMatchWindow, false);
		} else if (_type == 2) {
			HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Matched",PopMsgConfigService.PopWinShowType.ROLE_MSG);
		}else if (_type == 3) {
			HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Matching timed out",PopMsgConfigService.PopWinShowType.ROLE_MSG);
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance ().CloseWindow (HKUIDefine.WindowType.TeamMatchWindow,true);
		}
	}
	public static void TeamSpanningServerRoomIdBack(string _serverIP, int _port , int _roomId)
	{
		// The flag is cleared before the switch, so it stays false even if the connect below
		// fails.
		HKSingletonMonoBehaviour<HKTeamDataManager> .GetInstance ().fightIsMyServer = false;
		HKNetManager.GetInstance().closeServer();
		// The old connection is closed first and the new one opened. Only a result of 0 sends the
		// enter request; any other result ends the flow here with no retry.
		int connectresult =  HKNetManager.GetInstance().ConnectServer(_serverIP, _port);
		if (connectresult == 0) {
			RequestTeamSpanningEnter (_roomId);
		}
    }
	public static void TeamSpanningServerMatchSuccessBack(List<HKUITeamInfoPlayerModel> _list)
	{
		// The list replaces the previous rivals in the BattleOfAbyss data and is not shown here.
		HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance ().rivalList = _list;
	}
    /// <summary>
    /// 跨服场景玩家可用数据中 主角只知道自己服上的id 需要将自己的id改成服务器跟跨服都一致的id
    /// 只有在进入战场之后 才会更改
    /// </summary>
    /// <param name="_heroId"></param>
    public static void TeamSpanningServerChangeHeroId(int _heroId)
    {
        // Sets both the numeric id and its string form, so 5012 becomes "5012". With no hero,
        // nothing changes.
        if (null != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id = _heroId;
			HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.LocalId = _heroId.ToString();
        }
    }

    public static void TeamSpanningServerReturnCity()
    {
        // Closes the cross-server connection, then hands over to HKNetReconnection with the
        // argument 3. fightIsMyServer is not reset here.
        HKNetManager.GetInstance().closeServer();
        HKSingletonMonoBehaviour<HKNetReconnection>.GetInstance().startNetReconnection(3);
    }
    #endregion
}
