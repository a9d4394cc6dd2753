using UnityEngine;

/// <summary>
///  充值验证服务器返回 移除无效订单
/// 
/// 
/// 103211	RechargeInfoBack		充值返回							
///  1   iOS服务端返回错误code   
///  2   正确的Shop id
///     
/// </summary>
public class C103211_RechargeInfoBack
{
    /// <summary>
    /// 注册本协议的解析
    /// </summary>
    public static void parseData()
    {
        // The error code is read first so the shop id comes from the second field. The bad order
        // is removed by the shop id as a string.
        var errorResult = VelbeLio.HKNetWorkMessageBack.ReadInt();
        var _goodsId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        HKSingletonInst<HKSDKUtils>.GetInstance().RemoveYsdkBadOrderByShopId(_goodsId.ToString());
    }
}
