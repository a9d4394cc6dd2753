using VelbeLio;

/// <summary>
/// 开除成员返回 (GuildRemoveMember): the member removed (the request's field).
/// </summary>
public class C102204_GuildRemoveMember_Back
{
    public static void parseData()
    {
        int _id = HKNetWorkMessageBack.ReadInt();
        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (ui.IsOpen(HKUIDefine.WindowType.GuildDetailsWindow))
        {
            ui.GetWindow<HKUIGuildDetailsWindow>(HKUIDefine.WindowType.GuildDetailsWindow, false).OnRemoveClickBack(_id);
        }
    }
}
