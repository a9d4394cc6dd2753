/*
 * Decodes a damage ranking from HKNetWorkMessageBack and passes it to
 * HKRequestTeamManager.TeamSceneHurtBack. The message holds a count-prefixed list of entries, then
 * the local entry, then one final int. Reads follow wire order strictly, so moving any read shifts
 * every later value.
 */
using VelbeLio;
using System.Collections.Generic;
using UnityEngine;
using XLua;

public class C_Rift_107109_Back
{
    public C_Rift_107109_Back()
    {
    }

    public static void parseData()
    {
        int num = HKNetWorkMessageBack.ReadInt();
        List<HKUITeamSceneHurtItemModel> dps = new List<HKUITeamSceneHurtItemModel>();
        for (int i = 0; i < num; i++)
        {
            HKUITeamSceneHurtItemModel item = new HKUITeamSceneHurtItemModel();
            item.type = HKNetWorkMessageBack.ReadByte();
            item.teamLeaderName = HKNetWorkMessageBack.ReadString();
            // Rank is not read from the message but taken from list position, so the third entry
            // read (i = 2) gets rankingNum 3.
            item.rankingNum = i + 1;
            item.hurtNum = HKNetWorkMessageBack.ReadLong();
            item.progress = HKNetWorkMessageBack.ReadFloat();
            dps.Add(item);
        }
        HKUITeamSceneHurtItemModel teamModel = new HKUITeamSceneHurtItemModel();
        // The local entry's type is fixed at 1, and its name comes from the hero's data rather
        // than from the message.
        teamModel.type = 1;
        teamModel.teamLeaderName = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.m_name_i18n;
        teamModel.rankingNum = HKNetWorkMessageBack.ReadInt();
        teamModel.hurtNum = HKNetWorkMessageBack.ReadLong();
        teamModel.progress = HKNetWorkMessageBack.ReadFloat();
        int maxNum = HKNetWorkMessageBack.ReadInt();
        HKRequestTeamManager.TeamSceneHurtBack(dps, teamModel, maxNum);
    }
}
