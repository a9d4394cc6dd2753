/*
 * Reads a rift type byte and then one int, and passes both to
 * HKRequestRiftManager.ChangeTaskAllLeijiNum.
 */
using VelbeLio;
using UnityEngine;
using XLua;

public class C_Rift_107111_Back
{
    public C_Rift_107111_Back()
    {
    }

    public static void parseData()
    {
        HKRiftDefine.RiftType riftType = (HKRiftDefine.RiftType) HKNetWorkMessageBack.ReadByte();
        int num = HKNetWorkMessageBack.ReadInt();
        HKRequestRiftManager.ChangeTaskAllLeijiNum(riftType, num);
    }
}
