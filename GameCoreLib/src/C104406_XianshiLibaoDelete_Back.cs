using CatLib;
using ElnoDex;

/// <summary>
/// 限时礼包删除 (a limited-time gift pack ended or was bought out, pushed by the server; the code names no
/// id or field order: 104406 is a guess of the special offers' 1044xx group, which no request or
/// parser uses). One int, the pack id, handed to HKXianshiLibaoDataManager.DeleteLibaoDataById; the
/// open pack list redraws (Globle_XianshiLibao_AddUpdate_Event) and the menu button follows.
/// </summary>
public class C104406_XianshiLibaoDelete_Back
{
    public static void parseData()
    {
        int id = VelbeLio.HKNetWorkMessageBack.ReadInt();
        HKXianshiLibaoDataManager libao = HKSingletonMonoBehaviour<HKXianshiLibaoDataManager>.GetInstance();
        libao.DeleteLibaoDataById(id);
        libao.SetMinestGiftData();
        libao.RefershMenuOpenModule();
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_XianshiLibao_AddUpdate_Event, id);
    }
}
