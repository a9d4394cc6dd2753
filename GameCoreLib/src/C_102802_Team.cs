using VelbeLio;
using UnityEngine;
using XLua;
/// <summary>
/// 创建队伍返回
/// </summary>
[Hotfix]
public class C_102802_Team
{
    public static void parseData()
    {
        // The team's target, as the create request sent it (guessed: see C_102801_Team).
        HKRequestTeamManager.TeamCreateBack(C_102801_Team.ReadTargetModel());
    }
}
