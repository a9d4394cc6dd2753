/*
 * Handles the server's next-dice reply by reading two bytes and a short from the message. The
 * short always lands in Map.Dice_666 once a map exists. The dice byte is applied only when the
 * first byte matches Map.CurrentIndex, and then the task info is refreshed.
 */
using System;
using UnityEngine;

/// <summary>
/// 申请服务器骰子数返回协议
/// 
/// -----------协议内容--------------
/// 101603   服务器返回骰子的数字 
/// 
/// 1	Byte	当前房间号			0-19
/// 2	Byte	当前骰子数
/// 3	Int16	当前666骰子数
/// </summary>
public class C101603_ApplayNextDice : MonoBehaviour
{
    /// <summary>
    /// 注册本协议的解析
    /// </summary>
    public static void parseData()
    {
        // The first byte is only compared with Map.CurrentIndex, so a reply for an earlier step is
        // logged and dropped.
        var _v = VelbeLio.HKNetWorkMessageBack.ReadByte();
        var _p = VelbeLio.HKNetWorkMessageBack.ReadByte();
        if (HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map == null)
        {
            HKDebug.Error(" 发生了奇怪的错误。联系Mika", "HKDEBUG");
            return;
        }
        // This is read before the index check, so Dice_666 is updated even when the reply is
        // dropped below.
        HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.Dice_666 = VelbeLio.HKNetWorkMessageBack.ReadShort();
        if (HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.CurrentIndex != _v)
        {
            HKDebug.Error("不是这一次的消息，如果多次打印此条联系Mika", "HKDEBUG");
            HKDebug.Error("本地ID:" + HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.CurrentIndex + " 远程ID:" + _v, "HKDEBUG");
            return;
        }
        HKDebug.Log("下个骰子数有了："+ _p+"666:"+ HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.Dice_666, "g", "HKDEBUG");
        // The map keeps a two-slot queue. For example, with Current 3, Next 5 and a reply of 2,
        // the result is Current 5 and Next 2.
        HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.CurrentNumber = HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.NextNumber;
        HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.NextNumber = _p;
        HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().ChangeGQTaskInfo();
    }
}
