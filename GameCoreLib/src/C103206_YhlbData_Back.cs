using VelbeLio;

/// <summary>
/// 优惠礼包数据: the discount pack the recharge manager keeps (HKRechargeManager.mYhlbData). Nothing in
/// the code names this reply: the id 103206 is a guess, a free id in the recharge group (the pack is
/// claimed with 103202, reqYhlbGet, whose reply C103202 is the recharge total). The layout is a guess in
/// the order of HKRechargeDefine.YhlbData's fields: state (int), commodity (string), a count byte and per
/// item its model id and number (int, int, HKItemDataL's order), the shown equipments (string). An open
/// pack window is redrawn (it closes itself once the pack is claimed, state 2).
/// </summary>
public class C103206_YhlbData_Back
{
    public static void parseData()
    {
        HKRechargeDefine.YhlbData data = HKSingletonMonoBehaviour<HKRechargeManager>.GetInstance().mYhlbData;
        data.YhlbState = HKNetWorkMessageBack.ReadInt();
        data.Commodity = HKNetWorkMessageBack.ReadString();
        data.YhlbItems.Clear();
        int count = HKNetWorkMessageBack.ReadByte();
        for (int i = 0; i < count; i++)
        {
            HKItemDataL item = new HKItemDataL();
            item.itemModelId = HKNetWorkMessageBack.ReadInt();
            item.num = HKNetWorkMessageBack.ReadInt();
            data.YhlbItems.Add(item);
        }
        data.ShowEquipments = HKNetWorkMessageBack.ReadString();
        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (ui.IsOpen(HKUIDefine.WindowType.YhlbWindow))
        {
            ui.GetWindow<HKUIYhlbWindow>(HKUIDefine.WindowType.YhlbWindow, false).OnUpdateInfo();
        }
    }
}
