/*
 * Reads the rift task reply from the network message and passes it to
 * HKRequestRiftManager.SetTaskData as three count-prefixed sections: three counters per rift type,
 * a list of task ids, then one count per rift type. The reads must keep this order, since each one
 * takes the next field of the message.
 */
using VelbeLio;
using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// 返回裂隙任务数据
/// </summary>
public class C_Rift_107107_Back
{
    public static void parseData()
    {
        // Guessed order, that of SetTaskData's parameters: the kill counts of each rift type
        // (HKRiftTaskData's fields), the ids of the tasks already claimed, then each type's
        // entries used today.
        Dictionary<HKRiftDefine.RiftType, HKRiftTaskData> dic = new Dictionary<HKRiftDefine.RiftType, HKRiftTaskData>();
        // The count is one byte. A rift type sent twice keeps only its last counters, because the
        // indexer overwrites the earlier entry.
        int typeCount = HKNetWorkMessageBack.ReadByte();
        for (int i = 0; i < typeCount; i++)
        {
            HKRiftDefine.RiftType riftType = (HKRiftDefine.RiftType)HKNetWorkMessageBack.ReadByte();
            HKRiftTaskData data = new HKRiftTaskData();
            data.dayKilledNum = HKNetWorkMessageBack.ReadInt();
            data.personalLeijiNum = HKNetWorkMessageBack.ReadInt();
            data.allLeijiNum = HKNetWorkMessageBack.ReadInt();
            dic[riftType] = data;
        }
        List<int> taskList = new List<int>();
        // This count is read as a short, unlike the byte-sized counts of the other two sections.
        int taskCount = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < taskCount; i++)
        {
            taskList.Add(HKNetWorkMessageBack.ReadInt());
        }
        Dictionary<HKRiftDefine.RiftType, int> dicEnterNum = new Dictionary<HKRiftDefine.RiftType, int>();
        int enterCount = HKNetWorkMessageBack.ReadByte();
        for (int i = 0; i < enterCount; i++)
        {
            HKRiftDefine.RiftType riftType = (HKRiftDefine.RiftType)HKNetWorkMessageBack.ReadByte();
            // As above, a repeated rift type keeps its last count.
            dicEnterNum[riftType] = HKNetWorkMessageBack.ReadInt();
        }
        HKRequestRiftManager.SetTaskData(dic, taskList, dicEnterNum);
    }
}
