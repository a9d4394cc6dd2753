using VelbeLio;
using UnityEngine;
using XLua;
/// <summary>
/// 队伍成员变化：有人加入或退出(被踢)
/// </summary>
[Hotfix]
public class C_102807_Team
{
    public static void parseData()
    {
        // Guessed layout, the cross-server one (107809) without the server ids: 1 = a player
        // joined, then the player; 0 = a player left, then his id, the leader's id and how he
        // left (1 quit, else expelled).
        int optType = HKNetWorkMessageBack.ReadByte();
        if (optType == 1)
        {
            HKUITeamInfoPlayerModel player = new HKUITeamInfoPlayerModel();
            player.serverId = HKSingletonMonoBehaviour<HKAccountData>.GetInstance().ServerPhysicsId;
            player.playerAvtarVo = HKPlayerAvatarCommand.parseSingleInfo();
            player.isLeader = false;
            HKRequestTeamManager.TeamJoinOtherPlayerBack(player);
        }
        else if (optType == 0)
        {
            int exitId = HKNetWorkMessageBack.ReadInt();
            int leaderId = HKNetWorkMessageBack.ReadInt();
            int type = HKNetWorkMessageBack.ReadByte();
            HKRequestTeamManager.TeamExit(exitId, type, leaderId);
        }
    }
}
