using UnityEngine;

/// <summary>
/// The QuickSDK channel: the game's calls go to QuickSDK, and QuickSDK reports back to this
/// listener. QuickSDK has no channel behind it on this device, so every call but the payment is
/// answered "not available" in the log and does nothing; a payment is answered by QuickSDK, and
/// its init and login reach this listener once it is set.
/// </summary>
public class QuickSdkEventHandle : quicksdk.QuickSDKListener, IAndroidSDKManager
{
    public void SDKInit() { NotAvailable("SDKInit"); }
    public void SDKSetLoginType() { NotAvailable("SDKSetLoginType"); }
    public void SDKLogin() { NotAvailable("SDKLogin"); }
    public void SDKLogin(string _info) { NotAvailable("SDKLogin " + _info); }
    public void SDKLogout() { NotAvailable("SDKLogout"); }

    /// <summary>
    /// Pays the order the server made (the json of a recharge order reply: C103204 and C103207
    /// name its fields differently, C103218 again): QuickSDK answers through onPaySuccess /
    /// onPayFailed. The role fields are those C103204 sends.
    /// </summary>
    public void SDKPay(string _info)
    {
        LitJson.JsonData order = LitJson.JsonMapper.ToObject(_info);
        quicksdk.OrderInfo orderInfo = new quicksdk.OrderInfo();
        orderInfo.cpOrderID = Field(order, "order_no", "cporderid");
        orderInfo.goodsID = Field(order, "ch_product_id", "goods_no", "product");
        orderInfo.amount = double.Parse(Field(order, "amount", "pay_amount"), System.Globalization.CultureInfo.InvariantCulture);
        orderInfo.count = 1;
        quicksdk.GameRoleInfo roleInfo = new quicksdk.GameRoleInfo();
        roleInfo.gameRoleID = Field(order, "roleID", "roleid");
        roleInfo.gameRoleName = Field(order, "roleName");
        roleInfo.gameRoleLevel = Field(order, "roleLevel");
        roleInfo.serverName = Field(order, "serverName");
        roleInfo.gameRoleBalance = Field(order, "moneyNum");
        roleInfo.vipLevel = Field(order, "vip");
        roleInfo.partyName = Field(order, "partyRoleName");
        quicksdk.QuickSDK.getInstance().pay(orderInfo, roleInfo);
    }

    // The first of the keys the order has, as text; empty when it has none of them.
    private static string Field(LitJson.JsonData _order, params string[] _keys)
    {
        System.Collections.IDictionary fields = _order;
        for (int i = 0; i < _keys.Length; i++)
        {
            if (fields.Contains(_keys[i]) && _order[_keys[i]] != null)
            {
                return _order[_keys[i]].ToString();
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// QuickSDK is initialised: what the game's requests name of the channel and the device (the
    /// server type the order request parses, the SDK version and the device id). The channel's type
    /// as the server type is a guess: no line of the code says where QuickSDK's comes from.
    /// </summary>
    public override void onInitSuccess()
    {
        HKSDKUtils sdk = HKSingletonInst<HKSDKUtils>.GetInstance();
        sdk.ServerTypeStr = quicksdk.QuickSDK.getInstance().channelType().ToString();
        sdk.NJSDKVer = quicksdk.QuickSDK.getInstance().sdkVersion();
        sdk.NJImei = quicksdk.QuickSDK.getInstance().deviceId();
    }

    /// <summary>
    /// QuickSDK logged an account in: the game keeps its user id and token; the login panel logs
    /// that account in to the game server (HKUILoginGame).
    /// </summary>
    public override void onLoginSuccess(quicksdk.UserInfo userInfo)
    {
        HKApplicationEvent.sdkUserId = userInfo.uid;
        HKSingletonInst<HKSDKUtils>.GetInstance().ChannelLoginToken = userInfo.token;
    }

    public override void onPaySuccess(quicksdk.PayResult payResult)
    {
        HKSingletonInst<HKSDKUtils>.GetInstance().PaySuccessfulCallback(payResult.cpOrderId);
    }

    public override void onPayFailed(quicksdk.PayResult payResult)
    {
        HKSingletonInst<HKSDKUtils>.GetInstance().payFailedCallback(payResult.cpOrderId);
    }

    public void SDKCreatRoleInfo(string _info) { NotAvailable("SDKCreatRoleInfo " + _info); }
    public void SDKUpdateRoleInfo(string _info) { NotAvailable("SDKUpdateRoleInfo " + _info); }
    public void SDKOther(string _info) { NotAvailable("SDKOther " + _info); }
    public void SDKExit() { NotAvailable("SDKExit"); }

    private static void NotAvailable(string _call)
    {
        Debug.LogWarning("QuickSdkEventHandle: QuickSDK not available, " + _call);
    }
}
