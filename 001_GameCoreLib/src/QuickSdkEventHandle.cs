using UnityEngine;

/// <summary>
/// The QuickSDK channel: the game's calls go to QuickSDK, and QuickSDK reports back to this
/// listener. QuickSDK has no channel behind it on this device, so every call but the payment is
/// answered "not available" in the log and does nothing; a payment is answered by QuickSDK.
/// </summary>
public class QuickSdkEventHandle : quicksdk.QuickSDKListener, IAndroidSDKManager
{
    public void SDKInit() { NotAvailable("SDKInit"); }
    public void SDKSetLoginType() { NotAvailable("SDKSetLoginType"); }
    public void SDKLogin() { NotAvailable("SDKLogin"); }
    public void SDKLogin(string _info) { NotAvailable("SDKLogin " + _info); }
    public void SDKLogout() { NotAvailable("SDKLogout"); }

    /// <summary>
    /// Pays the order the server made (the json of the recharge order replies, C103204): QuickSDK
    /// answers through onPaySuccess / onPayFailed.
    /// </summary>
    public void SDKPay(string _info)
    {
        LitJson.JsonData order = LitJson.JsonMapper.ToObject(_info);
        quicksdk.OrderInfo orderInfo = new quicksdk.OrderInfo();
        orderInfo.cpOrderID = (string)order["order_no"];
        orderInfo.goodsID = (string)order["ch_product_id"];
        orderInfo.amount = double.Parse((string)order["amount"]);
        orderInfo.count = 1;
        quicksdk.GameRoleInfo roleInfo = new quicksdk.GameRoleInfo();
        roleInfo.gameRoleID = (string)order["roleID"];
        roleInfo.gameRoleName = (string)order["roleName"];
        roleInfo.gameRoleLevel = (string)order["roleLevel"];
        roleInfo.serverName = (string)order["serverName"];
        roleInfo.gameRoleBalance = (string)order["moneyNum"];
        roleInfo.vipLevel = (string)order["vip"];
        roleInfo.partyName = (string)order["partyRoleName"];
        quicksdk.QuickSDK.getInstance().pay(orderInfo, roleInfo);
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
