using CatLib;
using ElnoDex;
using VelbeLio;

/// <summary>
/// 激活套装 (reqEquipSuitActivite): the suit now active (HKEquipSuitDataManager.suitId, an int;
/// a guess). The suit window shows the activation.
/// </summary>
public class C106929_EquipSuitActivite_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKEquipSuitDataManager>.GetInstance().suitId = HKNetWorkMessageBack.ReadInt();
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Suit_Ext_Activite_Event, null);
    }
}
