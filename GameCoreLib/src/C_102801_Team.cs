using VelbeLio;
using System.Collections.Generic;
using UnityEngine;
using XLua;
/// <summary>
/// 获取队伍列表
/// </summary>
[Hotfix]
public class C_102801_Team
{
    public static void parseData()
    {
        HKUITeamTargetModel targetModel = ReadTargetModel();
        // Guessed order: the count, then each team in the order of HKUITeamListItemModel's fields;
        // every team is of the listed target's type.
        int count = HKNetWorkMessageBack.ReadByte();
        List<HKUITeamListItemModel> list = new List<HKUITeamListItemModel>();
        for (int i = 0; i < count; i++)
        {
            HKUITeamListItemModel model = new HKUITeamListItemModel();
            model.teamType = targetModel.teamType;
            model.teamId = HKNetWorkMessageBack.ReadInt();
            model.teamLeaderName = HKNetWorkMessageBack.ReadString();
            model.teamLeaderOcc = HKNetWorkMessageBack.ReadByte();
            model.teamLeaderVIP = HKNetWorkMessageBack.ReadByte();
            model.teamLeaderLevel = HKNetWorkMessageBack.ReadShort();
            model.teamLeaderPower = HKNetWorkMessageBack.ReadLong();
            model.teamPlayerNum = HKNetWorkMessageBack.ReadByte();
            list.Add(model);
        }
        HKRequestTeamManager.TeamListBack(targetModel, list);
    }

    /// <summary>
    /// A team target as the list, create and join replies carry it (a guess: the type byte, then
    /// what RequestTeamList/RequestTeamCreate send for that type; a Shenyun target carries its
    /// instance id before the difficulty, as the 102810 reply does).
    /// </summary>
    public static HKUITeamTargetModel ReadTargetModel()
    {
        HKTeamDefine.TeamType teamType = (HKTeamDefine.TeamType)HKNetWorkMessageBack.ReadByte();
        switch (teamType)
        {
            case HKTeamDefine.TeamType.Shenyunzhidi:
                int instanceId = HKNetWorkMessageBack.ReadInt();
                int difficulty = HKNetWorkMessageBack.ReadByte();
                return new HKUITeamTargetModelShenyunzhidi(instanceId, difficulty);
            case HKTeamDefine.TeamType.GuildBoss:
                return new HKUITeamTargetModelGuildBoss(HKNetWorkMessageBack.ReadInt());
            case HKTeamDefine.TeamType.Rift:
                return new HKUITeamTargetModelRift(HKNetWorkMessageBack.ReadInt());
            case HKTeamDefine.TeamType.RiftInfernal:
                return new HKUITeamTargetModelRiftInfernal(HKNetWorkMessageBack.ReadInt());
            case HKTeamDefine.TeamType.RiftNoble:
                return new HKUITeamTargetModelRiftNoble(HKNetWorkMessageBack.ReadInt());
            case HKTeamDefine.TeamType.CopyOfMaterial:
                return new HKUITeamTargetModelCopyOfMaterial(HKNetWorkMessageBack.ReadInt());
            case HKTeamDefine.TeamType.ChuangGuan:
                return new HKUITeamTargetModelChuangGuan(HKNetWorkMessageBack.ReadByte());
            default:
                return new HKUITeamTargetModelBattleOfAbyss();
        }
    }
}
