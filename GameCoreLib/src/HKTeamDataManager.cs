/*
 * Keeps the local player's current team (its target and member list) and the list of pending team
 * invites in one singleton. A team exists only while both the target and the member list are set:
 * SetMyTeam sets both, ExitTeam nulls both. Each change to the members, and each exit, re-binds
 * the team window and refreshes other sprites' power; leader changes refresh only the power.
 * Invites are added only in the main city, and every change to them opens the invite tip window or
 * closes it, depending on how many remain.
 */
using System.Collections.Generic;

public class HKTeamDataManager : HKSingletonMonoBehaviour<HKTeamDataManager>
{
    /// <summary>
    /// Team target; a team exists only while this and myTeamPlayers are both non-null.
    /// </summary>
    private HKUITeamTargetModel myTeamTargetModel;

    /// <summary>
    /// Holds the very list passed to SetMyTeam, so adds and removals here change that list object
    /// in place.
    /// </summary>
    private List<HKUITeamInfoPlayerModel> myTeamPlayers;

    #region 组队大厅 我的队伍数据
    /// <summary>
    /// 清空本地数据
    /// </summary>
    public void ClearData()
    {
        // ExitTeam nulls the team state and refreshes the windows; the invites are emptied
        // separately afterwards.
        this.ExitTeam();
        this.teamInviteModels.Clear();
    }

    /// <summary>
    /// 检查角色是否有队伍
    /// </summary>
    /// <returns></returns>
    public bool IsHaveTeam()
    {
        // Checks both fields, so a half-set state (target without members, or members without
        // target) counts as no team.
        return myTeamTargetModel != null && null != myTeamPlayers;
    }

    /// <summary>
    /// 获得我的队伍的目标
    /// </summary>
    /// <returns></returns>
    public HKUITeamTargetModel GetMyTeamTargetModel()
    {
        return myTeamTargetModel;
    }

    /// <summary>
    /// 获得我的队伍的成员
    /// </summary>
    /// <returns></returns>
    public List<HKUITeamInfoPlayerModel> GetMyTeamPlayers()
    {
        return myTeamPlayers;
    }

    /// <summary>
    /// 获得我的队伍的人数
    /// </summary>
    /// <returns></returns>
    public int GetMyTeamPlayserNum()
    {
        // Call only while IsHaveTeam is true, since myTeamPlayers is null before SetMyTeam and
        // after ExitTeam.
        return myTeamPlayers.Count;
    }

    public bool fightIsMyServer = true;

    /// <summary>
    /// 设置我的队伍
    /// </summary>
    /// <param name="_targetModel"></param>
    /// <param name="_players"></param>
    public void SetMyTeam(HKUITeamTargetModel _targetModel, List<HKUITeamInfoPlayerModel> _players)
    {
        myTeamTargetModel = _targetModel;
        myTeamPlayers = _players;
        // Window refresh comes first, then the power refresh; adding and removing players follow
        // the same order.
        TeamSceneChangeWin();
        RefreshOtherSpritePower();
    }

    /// <summary>
    /// 获得我的队伍里的Sepirt数据
    /// </summary>
    /// <param name="_roleId"></param>
    /// <returns></returns>
    public HKUITeamInfoPlayerModel GetSpriteIdForMyTeam(int _roleId)
    {
        if (!this.IsHaveTeam())
        {
            return null;
        }

        // Matches on role id only and returns the first hit, so players from two servers with the
        // same id resolve to whichever comes first; use the server overload to tell them apart.
        for (int i = 0; i < myTeamPlayers.Count; i++)
        {
            HKUITeamInfoPlayerModel player = myTeamPlayers[i];
            if (player.playerAvtarVo.id == _roleId)
            {
                return player;
            }
        }
        return null;
    }

    /// <summary>
    /// 获得我的队伍里的Sepirt数据
    /// </summary>
    /// <param name="_roleId"></param>
    /// <returns></returns>
    public HKUITeamInfoPlayerModel GetSpriteIdForMyTeam(int _roleId, int _serverId)
    {
        if (!this.IsHaveTeam())
        {
            return null;
        }
        for (int i = 0; i < myTeamPlayers.Count; i++)
        {
            HKUITeamInfoPlayerModel player = myTeamPlayers[i];
            // Both role id and server id must match on the same entry.
            if (player.playerAvtarVo.id == _roleId && player.serverId == _serverId)
            {
                return player;
            }
        }
        return null;
    }

    /// <summary>
    /// 队伍新加人物
    /// </summary>
    /// <param name="_player"></param>
    public void MyTeamAddPlayer(HKUITeamInfoPlayerModel _player)
    {
        // Additions are ignored until SetMyTeam has created a team. There is no duplicate check,
        // so adding an existing player gives two entries.
        if (!this.IsHaveTeam())
        {
            return;
        }
        myTeamPlayers.Add(_player);
        TeamSceneChangeWin();
        RefreshOtherSpritePower();
    }

    /// <summary>
    /// 队伍中有人员退出
    /// </summary>
    /// <param name="_playerId"></param>
    public void MyTeamRemovePlayer(int _playerId)
    {
        if (!this.IsHaveTeam())
        {
            return;
        }
        // Removes only the first match and stops at once, so the index loop never continues over a
        // shortened list. If no id matches, the list is unchanged but the UI still refreshes.
        for (int i = 0; i < myTeamPlayers.Count; i++)
        {
            HKUITeamInfoPlayerModel player = myTeamPlayers[i];
            if (player.playerAvtarVo.id == _playerId)
            {
                myTeamPlayers.Remove(player);
                break;
            }
        }
        TeamSceneChangeWin();
        RefreshOtherSpritePower();
    }

    /// <summary>
    /// 队伍中有人员退出
    /// </summary>
    /// <param name="_playerId"></param>
    public void MyTeamRemovePlayer(int _playerId, int _serverId)
    {
        if (!this.IsHaveTeam())
        {
            return;
        }
        for (int i = 0; i < myTeamPlayers.Count; i++)
        {
            HKUITeamInfoPlayerModel player = myTeamPlayers[i];
            // Same removal, but the server id must also match.
            if (player.playerAvtarVo.id == _playerId && player.serverId == _serverId)
            {
                myTeamPlayers.Remove(player);
                break;
            }
        }
        TeamSceneChangeWin();
        RefreshOtherSpritePower();
    }

    /// <summary>
    /// 队伍切换队长
    /// </summary>
    /// <param name="_newLeaderId"></param>
    public void MyTeamChangeLeader(int _newLeaderId)
    {
        // Rewrites every member's flag. For example, with ids 1, 2 and 3 and new leader 2 the
        // flags become false, true, false; an id not in the team leaves no leader set.
        for (int i = 0; i < myTeamPlayers.Count; i++)
        {
            HKUITeamInfoPlayerModel player = myTeamPlayers[i];

            if (player.playerAvtarVo.id == _newLeaderId)
            {
                player.isLeader = true;
            }
            else
            {
                player.isLeader = false;
            }
        }
        // Only the power display is refreshed here; the team scene window is not re-bound on a
        // leader change.
        RefreshOtherSpritePower();
    }

    /// <summary>
    /// 队伍切换队长
    /// </summary>
    /// <param name="_newLeaderId"></param>
    public void MyTeamChangeLeader(int _newLeaderId, int _serverId)
    {
        for (int i = 0; i < myTeamPlayers.Count; i++)
        {
            HKUITeamInfoPlayerModel player = myTeamPlayers[i];

            // Leader status requires both role id and server id to match.
            if (player.playerAvtarVo.id == _newLeaderId && player.serverId == _serverId)
            {
                player.isLeader = true;
            }
            else
            {
                player.isLeader = false;
            }
        }
        RefreshOtherSpritePower();
    }

    /// <summary>
    /// 队伍中是否有该玩家
    /// </summary>
    /// <returns></returns>
    public bool MyTeamHavePlayer(int _playerId)
    {
        if (!this.IsHaveTeam())
        {
            return false;
        }

        // Linear scan by role id only, ignoring the server id.
        for (int i = 0; i < myTeamPlayers.Count; i++)
        {
            HKUITeamInfoPlayerModel player = myTeamPlayers[i];
            if (player.playerAvtarVo.id == _playerId)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 是否是队长
    /// </summary>
    /// <returns></returns>
    public bool IsMyTeamLeader()
    {
        if (!this.IsHaveTeam())
        {
            return false;
        }

        // Reads the local hero's id. A true result needs the same entry to carry both the leader
        // flag and that id.
        int roleId = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id;
        for (int i = 0; i < myTeamPlayers.Count; i++)
        {
            HKUITeamInfoPlayerModel player = myTeamPlayers[i];
            if (player.isLeader && player.playerAvtarVo.id == roleId)
            {
                return true;
            }
        }

        return false;
    }
    #endregion


    #region 组队副本

    /// <summary>
    /// 设置队友血量数据
    /// </summary>
    /// <param name="_id"></param>
    /// <param name="_hp"></param>
    public void ChangeTeamPlayerHP(int _id, float _hp)
    {
        // Uses the id-only lookup, so an unknown id or having no team makes this a silent no-op.
        HKUITeamInfoPlayerModel player = GetSpriteIdForMyTeam(_id);
        if (null == player)
        {
            return;
        }
        player.hpProgress = _hp;
        HKDebug.LogBlue("组队，血量刷新：" + _hp);
        // Inside the team tower the ranking window shows team HP; elsewhere the team scene window
        // is refreshed.
        if (CommonTools.IsInTeamTower())
        {
            TeamTowerSceneChangeWin();
        }
        else
        {
            TeamSceneChangeWin();
        }
    }


    /// <summary>
    /// 退出队伍 界面等刷新
    /// </summary>
    public void ExitTeam()
    {
        // Nulling both fields makes IsHaveTeam false, so every guarded method afterwards returns
        // early.
        myTeamTargetModel = null;
        myTeamPlayers = null;
        TeamSceneChangeWin();
        RefreshOtherSpritePower();
    }

    /// <summary>
    /// 刷新队友战力显示
    /// </summary>
    private void RefreshOtherSpritePower()
    {
        if (CommonTools.IsInChangeFightModeScene())
        {
            HKSpriteManager _si = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance();
            _si.RefreshOtherSpritePower();
        }
    }

    /// <summary>
    /// 改变队伍场景界面
    /// </summary>
    private void TeamSceneChangeWin()
    {
        // In the main city the team scene window is skipped entirely.
        if (CommonTools.IsInMainCity())
        {
            return;
        }
        // If GetWindow returns null, nothing is re-bound.
        HKUITeamSceneWindow _wn = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUITeamSceneWindow>(HKUIDefine.WindowType.TeamSceneWindow, false);
        if (null != _wn)
        {
            _wn.team.SetData();
        }
    }

    /// <summary>
    /// Re-binds the tower ranking window's team data; unlike TeamSceneChangeWin it has no main-city
    /// check.
    /// </summary>
    private void TeamTowerSceneChangeWin()
    {
        HKUITeamTowerRankingWindow _wn = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUITeamTowerRankingWindow>(HKUIDefine.WindowType.TeamTowerSceneRankingWindow, false);
        if (null != _wn)
        {
            _wn.team.SetData();
        }
    }

    #endregion
    #region 邀请队伍数据

    /// <summary>
    /// Pending invites, created at construction so the list is never null; ClearData and
    /// ClearTeamInvites empty it.
    /// </summary>
    private List<HKUITeamInviteModel> teamInviteModels = new List<HKUITeamInviteModel>();

    /// <summary>
    /// 获得所有的邀请数据
    /// </summary>
    /// <returns></returns>
    public List<HKUITeamInviteModel> GetTeamInvites()
    {
        return teamInviteModels;
    }

    /// <summary>
    /// 添加一个新的邀请
    /// </summary>
    /// <param name="_model"></param>
    public void AddTeamInvite(HKUITeamInviteModel _model)
    {
        // Invites that arrive outside the main city are dropped, and the tip window is left
        // unchanged.
        if (!CommonTools.IsInMainCity())
        {
            return;
        }
        teamInviteModels.Add(_model);
        ChangeTeamNoticeRed();
    }

    /// <summary>
    /// 删除所有邀请信息
    /// </summary>
    public void ClearTeamInvites()
    {
        teamInviteModels.Clear();
        ChangeTeamNoticeRed();
    }

    /// <summary>
    /// 用队伍ID删一个数据
    /// </summary>
    /// <param name="_teamId"></param>
    public void RemoveTeamInvites(int _teamId)
    {
        // Removes only the first invite with this team id. The tip window is re-evaluated even
        // when nothing matched.
        for (int i = 0; i < teamInviteModels.Count; i++)
        {
            HKUITeamInviteModel _model = teamInviteModels[i];
            if (_model.teamId == _teamId)
            {
                teamInviteModels.Remove(_model);
                break;
            }
        }
        ChangeTeamNoticeRed();
    }

    /// <summary>
    /// 获得当前有效的邀请数据个数
    /// </summary>
    /// <returns></returns>
    public int GetTeamInvitesNum()
    {
        return teamInviteModels.Count;
    }

    /// <summary>
    /// 刷新组队邀请红点
    /// </summary>
    private void ChangeTeamNoticeRed()
    {
        // The count is read through the singleton instance. For example, with two invites,
        // removing one leaves 1 and the tip stays open; removing the last gives 0 and the tip
        // closes.
        int _num = HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance().GetTeamInvitesNum();
        if (_num <= 0)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TeamInviteTip, true);
        }
        else
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TeamInviteTip, false);
        }
    }
    #endregion
}
