/// <summary>
/// What the platform SDK told the game about the device, channel and account. This build has no
/// SDK, so each value stays as the game sets it (empty or 0 until then).
/// </summary>
public partial class HKSDKUtils
{
    /// <summary>
    /// PlayerPrefs key: 1 when the SDK account logs in by itself, 0 when it doesn't.
    /// </summary>
    public const string galrinexAutoLoginKey = "galrinexAutoLoginKey";

    public string ServerTypeStr { get; set; }
    public string PlatformStr { get; set; }
    public string ChannelName { get; set; }
    public string ChannelAppID { get; set; }
    public string ChannelLoginToken { get; set; }
    public string ChannelLoginExtStr { get; set; }
    public string GaeaAppID { get; set; }
    public string AppVersion { get; set; }
    public string GameUpdateVersion { get; set; }
    public string IpStr { get; set; }
    public string DeviceID { get; set; }
    public string DeviceID1 { get; set; }
    public string DeviceID2 { get; set; }
    public string DeviceTokenStr { get; set; }
    public string IOSSpecificModelsStr { get; set; }
    public string FZSessionId { get; set; }
    public int LoginType { get; set; }

    public int NJAppid { get; set; }
    public int NJChildId { get; set; }
    public int NJChannelId { get; set; }
    public int NJAcId { get; set; }
    public int NJPackageId { get; set; }
    public string NJSDKVer { get; set; }
    public string NJImei { get; set; }

    /// <summary>
    /// The Android device id; a machine that is no Android device has none, so this is empty.
    /// </summary>
    public string GetAndroidID()
    {
        return string.Empty;
    }

    /// <summary>
    /// The SDK logged the account in: the game keeps its user id for login and pay requests, and
    /// logs that account in to the game server (the SDK's session token as its password).
    /// </summary>
    public void LoginSuccessfulCallback(string _userId)
    {
        HKApplicationEvent.sdkUserId = _userId;
        HKDebug.Log("HKSDKUtils : SDK login, user " + _userId, "g", "HKDEBUG");
        HKRequestManager.getInstance().reqLoginAccount(_userId, ChannelLoginToken ?? string.Empty);
    }

    public void LoginFailedCallback(string _backStr)
    {
        HKDebug.Error("HKSDKUtils : SDK login failed " + _backStr, "HKDEBUG");
    }

    public void LogoutFailedCallback(string _backStr)
    {
        HKDebug.Error("HKSDKUtils : SDK logout failed " + _backStr, "HKDEBUG");
    }

    public void closeWindowCallback(string _backStr)
    {
        HKDebug.Log("HKSDKUtils : SDK window closed " + _backStr, "g", "HKDEBUG");
    }

    /// <summary>
    /// True when the SDK has no logout of its own, so the game logs out by going back to login;
    /// with no SDK here that is always so.
    /// </summary>
    public bool hasNoSDKLogoutFunc()
    {
        return true;
    }

    /// <summary>
    /// Hands a pay order (json) to the channel SDK through AndroidListenerSwitch (as C103207 does);
    /// the SDK answers through the callbacks below.
    /// </summary>
    public void PaySDK(string _order)
    {
        HKSingletonMonoBehaviour<AndroidListenerSwitch>.GetInstance().SDKPay(_order);
    }

    /// <summary>
    /// The SDK took the payment: the wait ends and the recharge record is asked for again; what it
    /// credits comes with the server's reply (C103201_RechargeInfoBack).
    /// </summary>
    public void PaySuccessfulCallback(string _backStr)
    {
        HKDebug.Log("HKSDKUtils : pay done " + _backStr, "g", "HKDEBUG");
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().closeWaittingWindow();
        HKRequestManager.getInstance().reqRechargeInfo();
    }

    public void payFailedCallback(string _backStr)
    {
        HKDebug.Error("HKSDKUtils : pay failed " + _backStr, "HKDEBUG");
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().closeWaittingWindow();
    }

    public void PayCancelCallback(string _backStr)
    {
        HKDebug.Log("HKSDKUtils : pay cancelled " + _backStr, "g", "HKDEBUG");
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().closeWaittingWindow();
    }
}
