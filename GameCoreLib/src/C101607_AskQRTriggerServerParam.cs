using System;
using UnityEngine;

/// <summary>
/// 101607 奎罗米特触发之前询问服务器返回参数
/// 
/// -----------协议内容--------------
/// 101607   服务器返回触发参数 
///
/// 1	String	参数
/// </summary>
public class C101607_AskQRTriggerServerParam
{
    /// <summary>
    /// 注册本协议的解析
    /// </summary>
    public static void parseData()
    {
        // The parameter string is handed as-is to the current trigger. Nothing here parses it.
        var _param = VelbeLio.HKNetWorkMessageBack.ReadString();
        HKDebug.Log("服务器返回参数：" + _param, "g", "HKDEBUG");
        HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().ParamToCurrentTrigger(_param);
    }
}
