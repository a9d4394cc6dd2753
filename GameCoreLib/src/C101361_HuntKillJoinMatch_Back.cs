using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 加入猎杀匹配(the reply to HuntKillJoinMatch): the players matching so far and the time, in the
/// order of SetShowMatchWin's parameters (a guess): a short count of players, each in the order of
/// HKHuntKillRoleModel's fields (room as a byte, isDead left out), then the seconds. With
/// players, the hunt window shows its matching tip.
/// </summary>
public class C101361_HuntKillJoinMatch_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().closeWaittingWindow();
        List<HKHuntKillRoleModel> list = ReadRoles();
        int time = HKNetWorkMessageBack.ReadInt();
        HKHuntKillManager manager = HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance();
        manager.heroList = list;
        manager.SetShowMatchWin(list, time);
        HKUIHuntKillWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIHuntKillWindow>(HKUIDefine.WindowType.HuntKillWindow);
        if (list.Count > 0 && window != null && HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.HuntKillWindow))
        {
            window.matchTip.OnOpen();
        }
    }

    /// <summary>A short count, then that many players.</summary>
    public static List<HKHuntKillRoleModel> ReadRoles()
    {
        List<HKHuntKillRoleModel> list = new List<HKHuntKillRoleModel>();
        short count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKHuntKillRoleModel model = new HKHuntKillRoleModel();
            model.heroId = HKNetWorkMessageBack.ReadInt();
            model.name = HKNetWorkMessageBack.ReadString();
            model.job = HKNetWorkMessageBack.ReadInt();
            model.room = (HKHuntKillDefine.HuntKillRoom)HKNetWorkMessageBack.ReadByte();
            model.orderID = HKNetWorkMessageBack.ReadInt();
            model.isRobot = HKNetWorkMessageBack.ReadBool();
            list.Add(model);
        }
        return list;
    }
}
