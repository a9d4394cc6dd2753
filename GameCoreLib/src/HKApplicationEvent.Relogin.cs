using GameCoreLib;
using UnityEngine;

public partial class HKApplicationEvent
{
    /// <summary>
    /// Leaves the game for the login window: the server connection is closed and the flow goes
    /// back to the login state. With _logoutAccount the account is logged out too, so the SDK
    /// does not log the same account in by itself next time.
    /// </summary>
    public static void ReloginWindow(bool _logoutAccount)
    {
        // The link is closed on purpose: the connection watch stops until the next join.
        HKSingletonMonoBehaviour<HKHeartPackageSendToServer>.GetInstance().stop();
        HKNetManager.GetInstance().closeServer();
        if (_logoutAccount)
        {
            PlayerPrefs.SetInt(HKSDKUtils.galrinexAutoLoginKey, 0);
        }
        HKAppMain.ChagneToAppSatate(typeof(HKAppLoginState));
    }

    /// <summary>
    /// Back to choosing a hero: the same account logs in again, which leads to the role
    /// selection.
    /// </summary>
    public static void ReSelectedHero()
    {
        ReloginWindow(false);
    }
}
