/*
 * Reads a dice purchase reply (a byte, then a short) and writes it to the shared map. The byte
 * replaces RemainingNumber instead of adding to it, and the short becomes NextDiamond.
 */
using System;
using UnityEngine;

/// <summary>
/// 梅洛密室向服务器买骰子的数量返回协议 
/// -----------协议内容--------------
/// 101605  梅洛密室向服务器买骰子的数量返回协议
/// 1	Byte	购买的骰子数量
/// 2	Short   下一次购买需要的钻石
/// </summary>
public class C101605_QueRomitBuyDiceNumBack
{
    /// <summary>
    /// 注册本协议的解析
    /// </summary>
    public static void parseData()
    {
        var _buyNumber = VelbeLio.HKNetWorkMessageBack.ReadByte();
        var _nextDiamond = VelbeLio.HKNetWorkMessageBack.ReadShort();
        HKDebug.LogBlue("骰子买好了，现有：" + _buyNumber + "步，下一次需要钻石：" + _nextDiamond, "HKDEBUG");
        var map = HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map;
        map.RemainingNumber = _buyNumber;
        map.NextDiamond = _nextDiamond;
    }
}
