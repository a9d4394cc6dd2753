using VelbeLio;
using UnityEngine;
using XLua;
/// <summary>
/// 收到组队邀请
/// </summary>
[Hotfix]
public class C_102806_Team
{
    public static void parseData()
    {
        // Guessed order: HKUITeamInviteModel's fields (team id, name, level, power, team type).
        HKUITeamInviteModel model = new HKUITeamInviteModel();
        model.teamId = HKNetWorkMessageBack.ReadInt();
        model.name = HKNetWorkMessageBack.ReadString();
        model.level = HKNetWorkMessageBack.ReadShort();
        model.power = HKNetWorkMessageBack.ReadLong();
        model.teamType = (HKTeamDefine.TeamType)HKNetWorkMessageBack.ReadByte();
        HKRequestTeamManager.TeamInvaiteAddBack(model);
    }
}
