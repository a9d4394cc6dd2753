/*
 * Builds a payment request from an order reply. It combines product fields and a notify URL from
 * the message with gold, server and role details from the current hero and server info, then
 * passes the brace-wrapped string to PaySDK.
 */
using System;
using UnityEngine;

/// <summary>
///  充值订单ID返回
/// 103221	RechargeOrderId_Back		充值订单ID返回	
///  1   String  product_id   商品
///  2   String  product_name 名称
///  3   String  product_desc 描述
///  4   Int32   product_price 价格
///  5   Int32   product_num  数量
///  6   String  服务器通知CP充值结果的url
///  7   String  extension
/// </summary>

public class C103221_RechargeOrderId_Back
{
    /// <summary>
    /// 注册本协议的解析
    /// </summary>
    public static void parseData()
    {
        var productId = VelbeLio.HKNetWorkMessageBack.ReadString();
        var product_name = VelbeLio.HKNetWorkMessageBack.ReadString();
        var product_desc = VelbeLio.HKNetWorkMessageBack.ReadString();
        // Price and count are read as ints between the three product strings and the URL, matching
        // the wire order.
        var _price = VelbeLio.HKNetWorkMessageBack.ReadInt();
        var _product_num = VelbeLio.HKNetWorkMessageBack.ReadInt();
        var _notifyUrl = VelbeLio.HKNetWorkMessageBack.ReadString();
        var _extension = VelbeLio.HKNetWorkMessageBack.ReadString();

        // Indexes 0–4 are the message's product fields and 5 is hero gold sent as coinNum. Indexes
        // 6–7 are the server id and name, 8–10 are the role id, name and level, 11 is the notify
        // URL, 12 is the VIP level and 13 is the extension.
        var result = FormatHelper.Formatted("'productId':'{0}','productName':'{1}','productDesc':'{2}','price':'{3}','buyNum':'{4}','coinNum':'{5}','serverId':'{6}','serverName':'{7}','roleId':'{8}','roleName':'{9}','roleLevel':'{10}','payNotifyUrl':'{11}','vip':'{12}','extension':'{13}'",
            productId,
            product_name,
            product_desc,
            _price,
            _product_num,
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.gold,
            HKSingletonMonoBehaviour<HKServerInfoManager>.GetInstance().currServerInfo.id.ToString(),
            HKSingletonMonoBehaviour<HKServerInfoManager>.GetInstance().currServerInfo.serverName,
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id.ToString(),
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.m_name,
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level,
            _notifyUrl,
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.VipLevel.ToString(),
            _extension);
        // Braces are concatenated rather than placed in the format string, which would otherwise
        // need them doubled.
        result = "{" + result + "}";
        Debug.Log(FormatHelper.Formatted("C103221_RechargeOrderId_Back resualt:{0}", result));
        HKSingletonInst<HKSDKUtils>.GetInstance().PaySDK(result);
    }
}
