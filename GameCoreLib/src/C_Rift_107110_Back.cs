/*
 * Reads a rift type byte and then three ints, in that order, and passes them unchanged to
 * HKRequestRiftManager.ChangeTaskKillNum.
 */
using VelbeLio;
using UnityEngine;
using XLua;
using static HKRiftDefine;

public class C_Rift_107110_Back
{
    public C_Rift_107110_Back()
    {
    }

    public static void parseData()
    {
        HKRiftDefine.RiftType riftType = (HKRiftDefine.RiftType) HKNetWorkMessageBack.ReadByte();
        int num = HKNetWorkMessageBack.ReadInt();
        int num2 = HKNetWorkMessageBack.ReadInt();
        int num3 = HKNetWorkMessageBack.ReadInt();
        HKRequestRiftManager.ChangeTaskKillNum(riftType, num, num2, num3);
    }
}
