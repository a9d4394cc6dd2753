using System.Collections.Generic;

/// <summary>
/// 佣兵进阶(升星)返回: the starred-up mercenary (read as C101201_MercenEnlist_Back reads one), then the
/// mercenaries used up as its materials (a short count of int ids). The code names no field order.
/// </summary>
public class C101203_MercenUpdateQuality_Back
{
    public static void parseData()
    {
        HKMercenBaseData data = C101201_MercenEnlist_Back.SetMercen(C101201_MercenEnlist_Back.ReadMercen());
        HKMercenNetData netData = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance();
        int count = VelbeLio.HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            int usedId = VelbeLio.HKNetWorkMessageBack.ReadInt();
            netData.m_mercenNetData.RemoveAll(l => l.id == usedId);
        }
        netData.materialList.Clear();
        if (null != netData.jinjie_Mercen && netData.jinjie_Mercen.id == data.id)
        {
            netData.jinjie_Mercen = data;
        }
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().closeWaittingWindow();
        netData.MercenRreshList();
    }
}
