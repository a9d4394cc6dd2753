/*
 * Passes the server's flags for which activities are open to their data managers.
 */
using VelbeLio;
using System.Collections.Generic;

public class HKRequestOpenServiceActivityManager
{
    /// <summary>
    /// 设置开服活动开启情况
    /// </summary>
    /// <param name="_dic"></param>
    public static void SetData(Dictionary<HKOpenServiceActivityDefine.type, bool> _dic)
    {
        HKSingletonMonoBehaviour<HKOpenServiceActivityDataManager>.GetInstance().SetData(_dic);

        CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event, HKModuleDefine.moduleType.DailyRecharge);

        // Checked after SetData and the refresh event. When the daily recharge module is not open
        // but its window is, that window is closed with the flag true.
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.DailyRecharge) &&
           HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.DailyRechargeWindow))
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.DailyRechargeWindow, true);
        }



    }

    /// <summary>
    /// 设置合服活动开启情况
    /// </summary>
    /// <param name="_dic"></param>
    public static void SetHefuData(Dictionary<HKOpenServiceActivityDefine.HefuType, bool> _dic)
    {
        // This merged-server variant only stores the flags; it sends no refresh event and does no
        // window check.
        HKSingletonMonoBehaviour<HKHefuOpenServiceActivityDataManager>.GetInstance().SetData(_dic);
    }

}
