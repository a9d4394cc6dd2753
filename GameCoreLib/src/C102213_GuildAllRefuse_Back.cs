/*
 * Reads nothing; it sets the applicant count to zero and, if the apply list window is open, gives
 * it an empty list.
 */
using System.Collections.Generic;

/// <summary>
/// 拒绝所有申请返回 (GuildAllRefuset): no fields; no applicant is left.
/// </summary>
public class C102213_GuildAllRefuse_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().checkApplyNum = 0;
        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (ui.IsOpen(HKUIDefine.WindowType.GuildApplyListWindow))
        {
            ui.GetWindow<HKUIGuildApplyListWindow>(HKUIDefine.WindowType.GuildApplyListWindow, false).SetData(new List<GuildManageItemModel>());
        }
    }
}
