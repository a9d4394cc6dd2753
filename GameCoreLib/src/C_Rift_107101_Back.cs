using VelbeLio;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// 返回boss列表状态(主界面数据)
/// </summary>
public class C_Rift_107101_Back
{
    public static void parseData()
    {
        // Guessed order: the rift type (as the request sent it), the count, then each boss in the
        // order of HKRiftKilledModel's fields (id, damage, seconds until it revives, remind flag).
        HKRiftDefine.RiftType riftType = (HKRiftDefine.RiftType)HKNetWorkMessageBack.ReadByte();
        int count = HKNetWorkMessageBack.ReadShort();
        Dictionary<int, HKRiftKilledModel> dic = new Dictionary<int, HKRiftKilledModel>();
        for (int i = 0; i < count; i++)
        {
            HKRiftKilledModel model = new HKRiftKilledModel();
            model.id = HKNetWorkMessageBack.ReadInt();
            model.SecondInjury = HKNetWorkMessageBack.ReadLong();
            model.cdTime = HKNetWorkMessageBack.ReadInt();
            model.receiveDT = DateTime.Now;
            model.setReviveRemind = HKNetWorkMessageBack.ReadByte() == 1;
            dic[model.id] = model;
        }
        HKRequestRiftManager.SetBossListStateBack(riftType, dic);
    }
}
