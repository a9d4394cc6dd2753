/// <summary>
/// 称号佩戴返回: the title worn now; the title list redraws on title_update_show.
/// The code names no field order: the int title id, as reqTitleSetting sends it.
/// </summary>
public class C103505_TitleSetting_Back
{
    public static void parseData()
    {
        int titleId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKTitleNetDataManager>.GetInstance().SetShowState(titleId);
        CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent("title_update_show", titleId);
    }
}
