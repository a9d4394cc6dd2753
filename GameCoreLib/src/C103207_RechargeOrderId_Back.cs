/*
 * Reads a product id, name, float price, count and extra string from an order reply. It formats
 * them as brace-wrapped quoted keys and hands the result to AndroidListenerSwitch.SDKPay.
 */
using System;
using UnityEngine;

/// <summary>
///  充值订单ID返回
/// 103207	RechargeOrderId_Back		充值订单ID返回		
///  1   String  商品编号
///  2   String  商品名称
///  3   Float   充值商品的元
///  4   Int32   商品数量    
///  5   String  订单ID 
///     
/// </summary>

public class C103207_RechargeOrderId_Back
{
    /// <summary>
    /// 注册本协议的解析
    /// </summary>
    public static void parseData()
    {
        var _order_orderId = VelbeLio.HKNetWorkMessageBack.ReadString();
        var _order_productName = VelbeLio.HKNetWorkMessageBack.ReadString();

        var _order_dj = VelbeLio.HKNetWorkMessageBack.ReadFloat();
        var _order_goods_num = VelbeLio.HKNetWorkMessageBack.ReadInt();    
        var _order_ext_args = VelbeLio.HKNetWorkMessageBack.ReadString();               
        
        // The first string is sent under goods_no and the last under order_no. The float price is
        // inserted through FormatHelper.
        var result = FormatHelper.Formatted("'goods_no':'{0}','goods_name':'{1}','pay_amount':'{2}','good_count':'{3}','order_no':'{4}'",
            _order_orderId,
            _order_productName,
            _order_dj,
            _order_goods_num,
            _order_ext_args);
        // Braces are added by concatenation after formatting, so the format string itself needs no
        // escaped braces.
        result = "{" + result + "}";
        Debug.Log(FormatHelper.Formatted("C103207_RechargeOrderId_Back resualt:{0}", result));
        HKSingletonMonoBehaviour<AndroidListenerSwitch>.GetInstance().SDKPay(result);
    }
}
