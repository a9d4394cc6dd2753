/*
 * Reads the room pass result (a bool, an int and a byte) in wire order. The byte goes into the
 * hero's QueromitDice_buyNum. The bool and int are kept in static fields of QueRomitManager, so
 * they are shared state rather than per-instance state.
 */
using System;
using UnityEngine;

/// <summary>
/// 梅洛密室是否通关返回
/// 
/// -----------协议内容--------------
/// 101608   梅洛密室是否通关返回 
///
/// 1	Bool	是否通关			
/// 2	int	BuffId
/// 3	Byte	已购买骰子次数
/// </summary>
public class C101608_QueRomitIsPass
{
    /// <summary>
    /// 注册本协议的解析
    /// </summary>
    public static void parseData()
    {
        var _isPass = VelbeLio.HKNetWorkMessageBack.ReadBool();
        var _buffId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.QueromitDice_buyNum = VelbeLio.HKNetWorkMessageBack.ReadByte();
            HKDebug.Log("服务器返回，梅洛密室是否通关：" + _isPass+"Buff Id:"+_buffId, "g", "HKDEBUG");
        QueRomitManager.IsFinish = _isPass;
        QueRomitManager.BuffId = _buffId;
    }
}
