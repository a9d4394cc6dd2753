using VelbeLio;

/// <summary>
/// 限时特惠页签列表: the categories open for the player. Nothing in the code names this reply: the id
/// 104401 is a guess from its group (104402-104404), and no request asks for it (the server sends it).
/// Layout, also a guess, in the order of HKXianshitehuiDataManager's entry fields: a count byte, then per
/// category its type id (int) and the seconds it has left (long). The list replaces the earlier one.
/// </summary>
public class C104401_XianshitehuiTypeList_Back
{
    public static void parseData()
    {
        HKXianshitehuiDataManager manager = HKSingletonMonoBehaviour<HKXianshitehuiDataManager>.GetInstance();
        manager.ClearData();
        int count = HKNetWorkMessageBack.ReadByte();
        for (int i = 0; i < count; i++)
        {
            int _typeId = HKNetWorkMessageBack.ReadInt();
            long _lastSecond = HKNetWorkMessageBack.ReadLong();
            manager.AddXianshitehuiType(_typeId, _lastSecond);
        }
        CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event, HKModuleDefine.moduleType.None);
    }
}
