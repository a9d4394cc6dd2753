/*
 * Reads the applicant list with the member reader of 102210, stores how many applicants there are,
 * and passes the list to the apply list window if it is open.
 */
using System.Collections.Generic;

/// <summary>
/// 申请人列表返回 (GuildGetApplyMemberList): the applicants, laid out as the members of 102210.
/// </summary>
public class C102212_GuildApplyMemberList_Back
{
    public static void parseData()
    {
        List<GuildManageItemModel> list = C102210_GuildMemberList_Back.ReadMembers();
        HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().checkApplyNum = list.Count;
        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (ui.IsOpen(HKUIDefine.WindowType.GuildApplyListWindow))
        {
            ui.GetWindow<HKUIGuildApplyListWindow>(HKUIDefine.WindowType.GuildApplyListWindow, false).SetData(list);
        }
    }
}
