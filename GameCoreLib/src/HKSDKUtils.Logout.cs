using UnityEngine;

public partial class HKSDKUtils
{
    /// <summary>
    /// The SDK logged the account out: the game goes back to the login window.
    /// </summary>
    public void LogoutSuccessfulCallback(string _backStr)
    {
        HKDebug.Log("HKSDKUtils : SDK logout " + _backStr, "g", "HKDEBUG");
        HKApplicationEvent.ReloginWindow(true);
    }

    /// <summary>
    /// Asks the SDK to log the account out; with no SDK here the logout is done at once.
    /// </summary>
    public void LogoutSDK()
    {
        LogoutSuccessfulCallback(string.Empty);
    }

    /// <summary>
    /// Another account: the current one is logged out and not logged in again by itself.
    /// </summary>
    public void ChangeAccount()
    {
        PlayerPrefs.SetInt(galrinexAutoLoginKey, 0);
        LogoutSDK();
    }
}
