using VelbeLio;

/// <summary>
/// 申请加入联盟返回 (GuildJoin): the guild applied to (the request's field); its row turns "Applied".
/// </summary>
public class C102202_GuildJoin_Back
{
    public static void parseData()
    {
        int _id = HKNetWorkMessageBack.ReadInt();
        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (ui.IsOpen(HKUIDefine.WindowType.GuildGetWindow))
        {
            ui.GetWindow<HKUIGuildGetWindow>(HKUIDefine.WindowType.GuildGetWindow, false).applicationWin.ChangeListByApplication(_id);
        }
    }
}
