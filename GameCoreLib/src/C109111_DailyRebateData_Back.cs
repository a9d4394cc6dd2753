using VelbeLio;

/// <summary>
/// 每日返利的状态, in the order of HKDailyRebateDataManager's fields: the days reached (int,
/// currReceiveDay), short count and the days whose reward was claimed (ints, receivedDays), short
/// count and the days whose box was claimed (ints, receivedBoxDays). The id 109111 and the layout
/// are guesses: nothing in the code names them.
/// </summary>
public class C109111_DailyRebateData_Back
{
    public static void parseData()
    {
        HKDailyRebateDataManager data = HKSingletonMonoBehaviour<HKDailyRebateDataManager>.GetInstance();
        data.currReceiveDay = HKNetWorkMessageBack.ReadInt();
        data.receivedDays = C109106_HefuLianChongData_Back.ReadInts();
        data.receivedBoxDays = C109106_HefuLianChongData_Back.ReadInts();
        Refresh();
    }

    /// <summary>The open daily rebate window redraws, and the wonderful hub checks its tab's dot.</summary>
    public static void Refresh()
    {
        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (ui.IsOpen(HKUIDefine.WindowType.DailyRebateWindow))
        {
            ui.GetWindow<HKUIDailyRebateWindow>(HKUIDefine.WindowType.DailyRebateWindow).SetData();
        }
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.Global_Recharge_Wonderful_Activity_Progress_Update_Event, HKModuleDefine.moduleType.WA_DailyRebate);
    }
}
