using CatLib;
using ElnoDex;

/// <summary>
/// 限时礼包新增/更新 (a limited-time gift pack offered or its counters changed, pushed by the server; the
/// code names no id or field order: 104405 is a guess of the group of the special offers' 1044xx,
/// which no request or parser uses). Read in the order of
/// HKXianshiLibaoDataManager.AddUpdateLibaoData's parameters: int pack id (a
/// time_limit_gift_package row), int times bought, int seconds left (widths are guesses). The open
/// pack windows redraw (Globle_XianshiLibao_AddUpdate_Event, the event they listen for) and the
/// menu button follows.
/// </summary>
public class C104405_XianshiLibaoAddUpdate_Back
{
    public static void parseData()
    {
        int id = VelbeLio.HKNetWorkMessageBack.ReadInt();
        int buyedNum = VelbeLio.HKNetWorkMessageBack.ReadInt();
        int lastSeconds = VelbeLio.HKNetWorkMessageBack.ReadInt();
        HKXianshiLibaoDataManager libao = HKSingletonMonoBehaviour<HKXianshiLibaoDataManager>.GetInstance();
        libao.AddUpdateLibaoData(id, buyedNum, lastSeconds);
        libao.SetMinestGiftData();
        libao.RefershMenuOpenModule();
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_XianshiLibao_AddUpdate_Event, id);
    }
}
