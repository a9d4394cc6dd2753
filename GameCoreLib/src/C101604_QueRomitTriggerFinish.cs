using System;
using UnityEngine;

/// <summary>
/// 关卡触发点结束
/// 
/// -----------协议内容--------------
/// 101604   关卡触发点完成
/// 1	Int32	当前位置	0-19
/// 2	Int32	buffId
/// 3	Int32   itemId
/// 4	String	相关信息
/// </summary>
public class C101604_QueRomitTriggerFinish
{
    /// <summary>
    /// 注册本协议的解析
    /// </summary>
    public static void parseData()
    {
        // All four fields are read in wire order, even though only the position and info string
        // are passed on.
        var currentPos = VelbeLio.HKNetWorkMessageBack.ReadInt();
        var buffId =VelbeLio.HKNetWorkMessageBack.ReadInt();
        var itemId =VelbeLio.HKNetWorkMessageBack.ReadInt();
        var info = VelbeLio.HKNetWorkMessageBack.ReadString();
        HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().QueRomitTriggerFinish(info, currentPos);
    }
}
