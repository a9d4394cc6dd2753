using VelbeLio;
using System.Collections.Generic;
using UnityEngine;
using XLua;
/// <summary>
/// 加入队伍返回：队伍的目标和全部队员
/// </summary>
[Hotfix]
public class C_102803_Team
{
    public static void parseData()
    {
        // Guessed order, as the cross-server join (107808) reads it without the server ids: the
        // target (see C_102801_Team), the leader's id, the member count, then each member. The
        // list is taken to hold the hero as well, so nothing is appended.
        HKUITeamTargetModel team = C_102801_Team.ReadTargetModel();
        int captainId = HKNetWorkMessageBack.ReadInt();
        int count = HKNetWorkMessageBack.ReadByte();
        List<HKUITeamInfoPlayerModel> players = new List<HKUITeamInfoPlayerModel>();
        for (int i = 0; i < count; i++)
        {
            HKUITeamInfoPlayerModel player = new HKUITeamInfoPlayerModel();
            player.serverId = HKSingletonMonoBehaviour<HKAccountData>.GetInstance().ServerPhysicsId;
            player.playerAvtarVo = HKPlayerAvatarCommand.parseSingleInfo();
            player.isLeader = player.playerAvtarVo.id == captainId;
            players.Add(player);
        }
        HKRequestTeamManager.TeamJoinBack(team, players);
    }
}
