/*
 * Stores the int read from the reply as StorageValue. It then sends the menu refresh event for the
 * deity weapon module, opens the window and rechecks the city tips, in that order.
 */
using VelbeLio;
using ElnoDex;

/// <summary>
/// 打开界面
/// </summary>
public class C106119_DeityWeapon_Back
{
    public static void parseData()
    {
        HKSingletonInst<DeityWeaponWindowData>.GetInstance().StorageValue = HKNetWorkMessageBack.ReadInt();

        HKDebug.Error("返回 C106119_神兵  money is " + HKSingletonInst<DeityWeaponWindowData>.GetInstance().StorageValue);

        CatLib.App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event, HKModuleDefine.moduleType.DeityWeapon);

        HKSingletonInst<DeityWeaponWindowData>.GetInstance().OpenWindow();

        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckDeityWeaponTips();


    }
}
