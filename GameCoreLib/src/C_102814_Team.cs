/*
 * Closes the match window for either outcome, then shows a tip. A result of 1 shows the cancel
 * message, and any other value shows the timeout message.
 */
using VelbeLio;
using UnityEngine;
using XLua;
/// <summary>
/// 取消匹配通知
/// </summary>
[Hotfix]
public class C_102814_Team
{
    public static void parseData()
    {
        int result = HKNetWorkMessageBack.ReadByte();//0.超出时间 1.取消
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TeamMatchWindow, true);
        if (result == 1)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("匹配已取消!",0);
        }
        else
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Matching timed out", 0);
        }
    }
}
