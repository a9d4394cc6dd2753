/*
 * Builds a payment request from an order reply. The five values read from the message fill the
 * last five keys. Pay type, server id, hero id and SDK user id come from static fields, and the
 * brace-wrapped string goes to PaySDK.
 */
using System;
using UnityEngine;

/// <summary>
/// 充值订单ID返回
/// 103218	RechargeOrderId_Back		充值订单ID返回		
///  1   String  商品
///  2   Float   金额
///  3   String  googlesku
///  4   String  cporderid
///  5   String  ctext
///     
/// </summary>

public class C103218_RechargeOrderId_Back
{
    /// <summary>
    /// 注册本协议的解析
    /// </summary>
    public static void parseData()
    {
        // In read order, the values feed 'product', 'amount' (the float), 'googlesku', 'cporderid'
        // and 'ctext', whatever the local names say.
        var _order_amount = VelbeLio.HKNetWorkMessageBack.ReadString();
        var _order_dj = VelbeLio.HKNetWorkMessageBack.ReadFloat();
        var _order_cardPaymentFlag = VelbeLio.HKNetWorkMessageBack.ReadString();
        var _order_productName = VelbeLio.HKNetWorkMessageBack.ReadString();
        var _order_buygameid = VelbeLio.HKNetWorkMessageBack.ReadString();

        var result = FormatHelper.Formatted("'paytype':'{0}','serverid':'{1}','roleid':'{2}','sdkuid':'{3}','product':'{4}','amount':'{5}','googlesku':'{6}','cporderid':'{7}','ctext':'{8}'",
            AndroidListenerSwitch.PayType,
            HKApplicationEvent.GameServerId_from_Server,
            HKSpriteManager.heroId,
            HKApplicationEvent.sdkUserId,
            _order_amount,
            _order_dj,
            _order_cardPaymentFlag,
            _order_productName,
            _order_buygameid);
        result = "{" + result + "}";
        Debug.Log(FormatHelper.Formatted("C103218_RechargeOrderId_Back resualt:{0}", result));
        HKSingletonInst<HKSDKUtils>.GetInstance().PaySDK(result);
    }
}
