/*
 * Applies a month card claim reply by reading the card id, a claimed-flag byte and the remaining
 * days, then storing them through SetMonthDataState. It then sends a privilege view refresh event
 * and menu refresh events for two modules, and refreshes the related red dots.
 */
using UnityEngine;

/// <summary>
///  月卡领取返回
/// 
/// 
/// 103203	MonthCardReceiveBack		月卡领取返回							
/// 1   月卡的id  
/// 2   是否已领取  
/// 3   剩余的天数
///     
/// </summary>
public class C103203_MonthCardReceiveBack
{
    /// <summary>
    /// 注册本协议的解析
    /// </summary>
    public static void parseData()
    {
        var _pid = VelbeLio.HKNetWorkMessageBack.ReadInt();
        var _isGet = VelbeLio.HKNetWorkMessageBack.ReadByte();
        var _time = VelbeLio.HKNetWorkMessageBack.ReadInt();
        HKDebug.Log("103208 info : id : "+ _pid +" , hasReceived : "+ _isGet +" , lastDays : "+ _time, "g", "HKDEBUG");
        // Only a byte equal to 1 counts as claimed; 0 or any other value becomes false.
        HKSingletonMonoBehaviour<HKMonthCardDataManager>.GetInstance().SetMonthDataState(_pid, _isGet == 1 ? true : false, _time);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventRefersh_SuperTequanView);

        CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event, HKModuleDefine.moduleType.GoldTeQuan);
        CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event, HKModuleDefine.moduleType.MonthCard);
        HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().RefershSuperTequanBtnRedDot();
        HKRiftRedManager.RefershRiftNobleRed();
    }
}
