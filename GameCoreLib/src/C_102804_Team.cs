using System.Collections.Generic;
using VelbeLio;
using XLua;

/// <summary>
/// 队伍界面的邀请列表: the players the team window lists to invite one by one. The id (a free
/// one in the team family) and the layout (a count byte, then each player's id) are guessed.
/// </summary>
[Hotfix]
public class C_102804_Team
{
    public static void parseData()
    {
        int count = HKNetWorkMessageBack.ReadByte();
        List<HKUITeamInfoInviteModel> list = new List<HKUITeamInfoInviteModel>();
        for (int i = 0; i < count; i++)
        {
            HKUITeamInfoInviteModel model = new HKUITeamInfoInviteModel();
            model.id = HKNetWorkMessageBack.ReadInt();
            list.Add(model);
        }
        HKRequestTeamManager.TeamInfoInviteListBack(list);
    }
}
