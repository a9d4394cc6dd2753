using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 合服连充豪礼的状态 (HKHefuDataManager.SetData): seconds left (long), short count and the diamonds
/// topped up on each day of the streak (ints), short count and the claimed rows' ids (ints); the
/// open window redraws (RechargeBack) and the hub's dot is checked again. The id 109106 and the
/// layout are guesses: nothing in the code names them.
/// </summary>
public class C109106_HefuLianChongData_Back
{
    public static void parseData()
    {
        long _countDown = HKNetWorkMessageBack.ReadLong();
        List<int> _rechargeDayList = ReadInts();
        List<int> _receiveIds = ReadInts();
        HKSingletonMonoBehaviour<HKHefuDataManager>.GetInstance().SetData(_countDown, _rechargeDayList, _receiveIds);
        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (ui.IsOpen(HKUIDefine.WindowType.HefuLianChongHaoLiWindow))
        {
            ui.GetWindow<HKUIHefuLianChongHaoLiWindow>(HKUIDefine.WindowType.HefuLianChongHaoLiWindow).RechargeBack();
        }
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.Global_Recharge_Wonderful_Activity_Progress_Update_Event, HKModuleDefine.moduleType.HeFu_LianChong);
    }

    /// <summary>short count, then that many ints.</summary>
    public static List<int> ReadInts()
    {
        List<int> _list = new List<int>();
        short _count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < _count; i++)
        {
            _list.Add(HKNetWorkMessageBack.ReadInt());
        }
        return _list;
    }
}
