using System.Collections.Generic;
using CatLib;
using ElnoDex;
using UnityEngine;
using VelbeLio;

/// <summary>
/// 天梯: my ladder state and one page of opponents (the reply to ReqLadderPlayerRanking). The code
/// names no field order: the state is read in the order of HKLadderDataManager's fields
/// (BattleCount, myRank, maxRank, page, freeFightCount, allowBattle, countDown), then a short count
/// of opponents, each in the order of HKLadderVo's fields with playerInfo read as the server's
/// avatar record (HKPlayerAvatarCommand). A guess.
/// </summary>
public class C102702_LadderPlayerRanking_Back
{
    public static void parseData()
    {
        HKLadderDataManager data = HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance();
        data.BattleCount = HKNetWorkMessageBack.ReadInt();
        data.myRank = HKNetWorkMessageBack.ReadInt();
        data.maxRank = HKNetWorkMessageBack.ReadInt();
        data.page = HKNetWorkMessageBack.ReadByte();
        data.freeFightCount = HKNetWorkMessageBack.ReadInt();
        data.allowBattle = HKNetWorkMessageBack.ReadBool();
        data.countDown = HKNetWorkMessageBack.ReadInt();
        data.countDown_tick = Time.time;
        List<HKLadderVo> list = new List<HKLadderVo>();
        short count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKLadderVo vo = new HKLadderVo();
            vo.ranking = HKNetWorkMessageBack.ReadInt();
            vo.robot = HKNetWorkMessageBack.ReadBool();
            vo.playerInfo = HKPlayerAvatarCommand.parseSingleInfo();
            list.Add(vo);
        }
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Ladder_Base_Info_Refresh_Event, null);
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Ladder_Rinking_List_Refresh_Event, list);
    }
}
