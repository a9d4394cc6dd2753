/*
 * Opens the team match window when matching starts, without reading anything from the message.
 */
using VelbeLio;
using UnityEngine;
using XLua;
/// <summary>
/// 开始匹配通知
/// </summary>
[Hotfix]
public class C_102816_Team
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TeamMatchWindow, false);
    }
}
