/*
 * Handles a team-target reply. It reads a team-type byte, then reads the data for that type in
 * stream order. Shenyunzhidi and rift replies go to the team list window's target tip, but only if
 * that window exists and the tip is active; otherwise the data is read and dropped. Manifold,
 * WorldBoss and unknown types read nothing further.
 */
using VelbeLio;
using System.Collections.Generic;
using UnityEngine;
using XLua;
/// <summary>
/// 获取多人副本目标信息
/// </summary>
[Hotfix]
public class C_102810_Team
{
    public static void parseData()
    {
        HKTeamDefine.TeamType teamType = (HKTeamDefine.TeamType)HKNetWorkMessageBack.ReadByte();
        switch (teamType)
        {
            case HKTeamDefine.TeamType.Shenyunzhidi:
                int targetID = HKNetWorkMessageBack.ReadInt();
                // The stage is read as a single byte, unlike the int target id before it.
                int targetStage = HKNetWorkMessageBack.ReadByte();
                HKUITeamListWindow teamListWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUITeamListWindow>(HKUIDefine.WindowType.TeamListWindow,false);
                // The second check means a window that exists but has its tip hidden still gets no
                // update.
                if (null != teamListWindow && teamListWindow.teamTargetTip.gameObject.activeInHierarchy)
                {
                    teamListWindow.teamTargetTip.TeamTargetInfosBackByShenyunzhidi(targetID, targetStage);
                }
                break;
            // These cases consume no more of the message.
            case HKTeamDefine.TeamType.Manifold:
                break;
            case HKTeamDefine.TeamType.WorldBoss:
                break;
            case HKTeamDefine.TeamType.Rift:
            case HKTeamDefine.TeamType.RiftInfernal:
            case HKTeamDefine.TeamType.RiftNoble:
                // Pair count; each pair is two ints, so a count of 2 reads four ints in the order
                // id, level, id, level.
                int count = HKNetWorkMessageBack.ReadInt();
                Dictionary<int, int> riftDungeonIdLevelDic = new Dictionary<int, int>();
                for (int i = 0; i < count; i++)
                {
                    int dungeonId = HKNetWorkMessageBack.ReadInt();
                    int level = HKNetWorkMessageBack.ReadInt();
                    // Dictionary.Add throws on a repeated dungeon id, which would end parsing
                    // before the tip is updated.
                    riftDungeonIdLevelDic.Add(dungeonId, level);
                }
                HKUITeamListWindow rifListWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUITeamListWindow>(HKUIDefine.WindowType.TeamListWindow,false);
                if (null != rifListWindow && rifListWindow.teamTargetTip.gameObject.activeInHierarchy)
                {
                    rifListWindow.teamTargetTip.TeamTargetInfoBackByRift(riftDungeonIdLevelDic);
                }
                break;
            default:
                break;
        }
    }
}
