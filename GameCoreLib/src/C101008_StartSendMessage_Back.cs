/*
 * Logs the start-conversation reply, then logs an error marking message 101008 as abandoned.
 */
using UnityEngine;
using VelbeLio;
//***************************
//发起会话请求
//*********************
public class C101008_StartSendMessage_Back
{
    public static void parseData()
    {
        HKDebug.LogOrange("发起会话请求");
        HKDebug.Error("消息废弃:101008");
    }//ce
}//ce
