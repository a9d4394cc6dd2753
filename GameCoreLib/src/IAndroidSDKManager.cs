/// <summary>
/// The calls AndroidListenerSwitch passes on to the channel SDK; the string ones carry the
/// SDK's json (pay order, role info, other requests).
/// </summary>
public interface IAndroidSDKManager
{
    void SDKInit();
    void SDKSetLoginType();
    void SDKLogin();
    void SDKLogin(string _info);
    void SDKLogout();
    void SDKPay(string _info);
    void SDKCreatRoleInfo(string _info);
    void SDKUpdateRoleInfo(string _info);
    void SDKOther(string _info);
    void SDKExit();
}
