using VelbeLio;

/// <summary>
/// 处理入会申请返回 (GuildJoin with agree/refuse): the applicant handled (the request's first field);
/// the apply list drops the applicant.
/// </summary>
public class C102203_GuildJoinHandle_Back
{
    public static void parseData()
    {
        int _id = HKNetWorkMessageBack.ReadInt();
        HKGuildNetData guild = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance();
        if (guild.checkApplyNum > 0)
        {
            guild.checkApplyNum--;
        }
        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (ui.IsOpen(HKUIDefine.WindowType.GuildApplyListWindow))
        {
            ui.GetWindow<HKUIGuildApplyListWindow>(HKUIDefine.WindowType.GuildApplyListWindow, false).SetListForManage(_id);
        }
    }
}
