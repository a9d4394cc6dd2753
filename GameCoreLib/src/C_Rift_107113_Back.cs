/*
 * Reads no payload, so receiving this message only calls HKRequestRiftManager.RiftClearEnterNum.
 */
using UnityEngine;
using XLua;

public class C_Rift_107113_Back
{
    public C_Rift_107113_Back()
    {
    }

    public static void parseData()
    {
        HKRequestRiftManager.RiftClearEnterNum();
    }
}
