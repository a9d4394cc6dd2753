using CatLib;
using ElnoDex;

/// <summary>
/// 冲级神速状态 (whether a module can be fast-levelled now, pushed by the server; the code names no id or
/// field order: 100018 is a guess of the group of 100017, the level reply that opens modules, which
/// no request or parser uses). Read in the order of HKTishengDataManager.UpdateAdvanceStates'
/// parameters: int module (HKModuleDefine.moduleType), bool can be fast-levelled. An open
/// fast-level list redraws (EventRefersh_TishengWindow, the event it listens for).
/// </summary>
public class C100018_TishengAdvanceState_Back
{
    public static void parseData()
    {
        HKModuleDefine.moduleType module = (HKModuleDefine.moduleType)VelbeLio.HKNetWorkMessageBack.ReadInt();
        bool canAdvance = VelbeLio.HKNetWorkMessageBack.ReadBool();
        HKSingletonMonoBehaviour<HKTishengDataManager>.GetInstance().UpdateAdvanceStates(module, canAdvance);
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.EventRefersh_TishengWindow, null);
    }
}
