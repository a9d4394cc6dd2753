using VelbeLio;
using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// 返回死亡日志
/// </summary>
public class C_Rift_107104_Back
{
    public static void parseData()
    {
        // Guessed order: the boss config id, the count, then each kill in the order of
        // HKUIRiftKilledLogTipItemModel's fields (time, killer's name, reward item ids).
        int id = HKNetWorkMessageBack.ReadInt();
        int count = HKNetWorkMessageBack.ReadShort();
        List<HKUIRiftKilledLogTipItemModel> list = new List<HKUIRiftKilledLogTipItemModel>();
        for (int i = 0; i < count; i++)
        {
            HKUIRiftKilledLogTipItemModel model = new HKUIRiftKilledLogTipItemModel();
            model.time = HKNetWorkMessageBack.ReadLong();
            model.name = HKNetWorkMessageBack.ReadString();
            int rewardCount = HKNetWorkMessageBack.ReadByte();
            for (int j = 0; j < rewardCount; j++)
            {
                model.rewardItems.Add(HKNetWorkMessageBack.ReadInt());
            }
            list.Add(model);
        }
        HKRequestRiftManager.SetKilledLogBack(id, list);
    }
}
