/*
 * Reads a player uid and HP percentage and passes both to the team manager's scene HP handler.
 */
using VelbeLio;
using UnityEngine;
using XLua;
/// <summary>
/// 角色血量百分比更新通知
/// </summary>
[Hotfix]
public class C_102815_Team
{
    public static void parseData()
    {
        int uid = HKNetWorkMessageBack.ReadInt();
        float hp = HKNetWorkMessageBack.ReadFloat();
        HKRequestTeamManager.TeamScenePlayerHPBack(uid, hp);
    }
}
