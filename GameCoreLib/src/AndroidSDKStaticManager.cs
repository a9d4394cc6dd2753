using UnityEngine;

/// <summary>
/// Channel SDK calls made through the SDK's static Android entry points. No channel SDK is
/// present on this device, so every call is answered "not available" in the log and does nothing.
/// </summary>
public class AndroidSDKStaticManager : MonoBehaviour, IAndroidSDKManager
{
    private int initParam = -1;

    /// <summary>
    /// _param is the channel's init argument (18 for U8, -1 for the others).
    /// </summary>
    public void InitSDK(int _param)
    {
        initParam = _param;
        NotAvailable("InitSDK " + _param);
    }

    public void SDKInit() { NotAvailable("SDKInit " + initParam); }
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
        Debug.LogWarning("AndroidSDKStaticManager: channel SDK not available, " + _call);
    }
}
