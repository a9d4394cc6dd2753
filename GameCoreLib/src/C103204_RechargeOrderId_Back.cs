/*
 * Turns an order reply into a payment request. It reads seven strings and an int in wire order,
 * then gathers the current hero's id, name, level, diamonds, VIP level and guild name along with
 * the server name. These are formatted into one brace-wrapped string of quoted keys and passed to
 * PaySDK. When the iOS product id is "0", the waiting window is also closed.
 */
using System;
using UnityEngine;

/// <summary>
///  充值订单ID返回
/// 103204	RechargeOrderId_Back		充值订单ID返回		
///
///  1   String  交易订单号order_number
///  2   String  支付金额
///  3   String  支付链接
///  4   int     错误码返回   
///  5   String   错误信息
/// 6        ch商品ID 
///   7        ios商品ID
///  8  exType   支付类型 null——值默认为原始支付方式 1——IOS支付中心支付
///     
/// </summary>

public class C103204_RechargeOrderId_Back
{
    /// <summary>
    /// 注册本协议的解析
    /// </summary>
    public static void parseData()
    {
        var orderNumber = VelbeLio.HKNetWorkMessageBack.ReadString();
        var amount = VelbeLio.HKNetWorkMessageBack.ReadString();
        var payUrl = VelbeLio.HKNetWorkMessageBack.ReadString();
        // The int code sits fourth, between the pay URL and the message string, so the read order
        // must match the wire layout.
        var _code_state = VelbeLio.HKNetWorkMessageBack.ReadInt();
        var message = VelbeLio.HKNetWorkMessageBack.ReadString();
      
        var _ch_product_id = VelbeLio.HKNetWorkMessageBack.ReadString();
        var _ios_product_id = VelbeLio.HKNetWorkMessageBack.ReadString();

        var _payment_type = VelbeLio.HKNetWorkMessageBack.ReadString();


        var data = (HKHeroData)HKSingletonMonoBehaviour<HKSpriteDataManager>.GetInstance().GetSpriteDataById(HKSpriteManager.heroId);
        var roleId = data.id.ToString();
        var roleName = data.m_name_i18n;
        var roleLevel = data.level.ToString();
        var serverName = HKSingletonMonoBehaviour<HKServerInfoManager>.GetInstance().currServerInfo.serverName.ToString();
        var diamond = data.Diamond;
        var diamondStr = diamond.ToString();
        var vip = data.VipLevel; 
        var vipStr = vip.ToString();
        var partyNameStr = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.GuildName;
      
        // Placeholders 0–14 map by position to the arguments below, so a new field needs both a
        // new index and an argument in the same position.
        var result = string.Format("'code_state':'{0}','order_no':'{1}','amount':'{2}','pay_url':'{3}','message':'{4}','ch_product_id':'{5}','ios':'{6}','payment_type':'{7}','roleID':'{8}','roleName':'{9}','roleLevel':'{10}','serverName':'{11}','moneyNum':'{12}','vip':'{13}','partyRoleName':'{14}'", 
            _code_state.ToString(),
            orderNumber,
            amount,
            payUrl,
            message,
            _ch_product_id,
            _ios_product_id,
            _payment_type,
            roleId,
            roleName,
            roleLevel,
            serverName,
            diamondStr,
            vipStr,
            partyNameStr);
        // Doubled braces in a format string are literal, so this wraps the text in one pair:
        // 'a':'1' becomes {'a':'1'}.
        result = string.Format("{{{0}}}", result);
        Debug.Log(FormatHelper.Formatted("C103204_RechargeOrderId_Back :{0} ", result));
        HKSingletonInst<HKSDKUtils>.GetInstance().PaySDK(result);


        // The window is closed only when the id is exactly "0"; any other, empty or null id leaves
        // it open.
        if (!string.IsNullOrEmpty(_ios_product_id) && _ios_product_id.Equals("0"))
        {
            HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().closeWaittingWindow();
        }
    }
}
