using UnityEngine;

/// <summary>
/// The QuickSDK channel: the game's calls go to QuickSDK, and QuickSDK reports back to this
/// listener. QuickSDK has no channel behind it on this device, so every call is answered "not
/// available" in the log and does nothing.
/// </summary>
public class QuickSdkEventHandle : quicksdk.QuickSDKListener, IAndroidSDKManager
{
    public void SDKInit() { NotAvailable("SDKInit"); }
    public void SDKSetLoginType() { NotAvailable("SDKSetLoginType"); }
    public void SDKLogin() { NotAvailable("SDKLogin"); }
    public void SDKLogin(string _info) { NotAvailable("SDKLogin " + _info); }
    public void SDKLogout() { NotAvailable("SDKLogout"); }
    public void SDKPay(string _info) { NotAvailable("SDKPay " + _info); }
    public void SDKCreatRoleInfo(string _info) { NotAvailable("SDKCreatRoleInfo " + _info); }
    public void SDKUpdateRoleInfo(string _info) { NotAvailable("SDKUpdateRoleInfo " + _info); }
    public void SDKOther(string _info) { NotAvailable("SDKOther " + _info); }
    public void SDKExit() { NotAvailable("SDKExit"); }

    private static void NotAvailable(string _call)
    {
        Debug.LogWarning("QuickSdkEventHandle: QuickSDK not available, " + _call);
    }
}
