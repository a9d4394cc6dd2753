/*
 * Forwards game requests by method name to the current Unity Android activity through JNI, and
 * receives results from it through public callback methods. Start caches the activity handle, and
 * each call helper fetches it again if it is still null. Gift, count and service requests add the
 * server id and the hero's LocalId taken from other singletons. The init callback sets four static
 * display flags. Opening the store page arms a flag that the next application resume consumes.
 */
using System;
using UnityEngine;

public class HKAndroidSDK_GALRINEX : HKSingletonMonoBehaviour<HKAndroidSDK_GALRINEX>, IAndroidSDK_GALRINEX
{
    #region 变量

    /// <summary>
    /// Activity handle shared by every call helper; null until Start runs or a helper fetches it on
    /// demand.
    /// </summary>
    private AndroidJavaObject GALRINEX_JavaObject;
    /// <summary>
    /// Set after the store page is opened and cleared by the first resume that follows, so the
    /// rating check is sent once per visit.
    /// </summary>
    private bool isSendFiveStarMsg = false;

    //显示其他支付渠道
    public static bool IsShowOtherPay = false;

    //是否显示feebook图片
    public static bool IsShowFbBtn = false;

    //是否显示公众号特效
    public static bool IsShowFbEffect = false;

    //是否显示五星好评
    public static bool IsShowFiveStarBtn = false;

    #endregion

    #region Unity声明周期

    private void Start()
    {
        ///EYOUSDK获取安卓利用的方法1 
        AndroidJavaClass playerclass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        GALRINEX_JavaObject = playerclass.GetStatic<AndroidJavaObject>("currentActivity");
    }

    private T ExecAndroidMethodAndReturn<T>(string methodname)
    {
        // The default value is always replaced by the Java return value; it only gives the local a
        // value before the call.
        T _result = default(T);
        if (GALRINEX_JavaObject == null)
        {
            ///EYOUSDK获取安卓利用的方法1 
            AndroidJavaClass playerclass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            GALRINEX_JavaObject = playerclass.GetStatic<AndroidJavaObject>("currentActivity");
        }
        _result = GALRINEX_JavaObject.Call<T>(methodname);

        return _result;
    }

    private void ExecAndroidMethod(string methodname)
    {
        if (GALRINEX_JavaObject == null)
        {
            ///EYOUSDK获取安卓利用的方法1 
            AndroidJavaClass playerclass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            GALRINEX_JavaObject = playerclass.GetStatic<AndroidJavaObject>("currentActivity");
        }
        GALRINEX_JavaObject.Call(methodname);
    }

    private void ExecAndroidMethod(string methodname, string[] mparas)
    {
        if (GALRINEX_JavaObject == null)
        {
            ///EYOUSDK获取安卓利用的方法1 
            AndroidJavaClass playerclass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            GALRINEX_JavaObject = playerclass.GetStatic<AndroidJavaObject>("currentActivity");
        }
        // A string[] converts implicitly to object[], so each element goes to Java as its own
        // argument, not as one array argument.
        GALRINEX_JavaObject.Call(methodname, mparas);
    }


    private void Update()
    {
    }

    public void OnInit()
    {
        ExecAndroidMethod("OnInit");
    }

    public void OnLogin()
    {
        ExecAndroidMethod("OnLogin");
    }

    public void SwitchAccount()
    {
        ExecAndroidMethod("SwitchAccount");
    }

    public void OnGooglePay(string gamePayInfo)
    {
        // Expects at least ten comma-separated fields. Fewer fields throw
        // IndexOutOfRangeException, and a non-numeric first field makes float.Parse throw. For
        // example, "4.99,USD,p1,..." gives money 4.99 and currency "USD".
        string[] gamePayInfos = gamePayInfo.Split(',');
        float money = float.Parse(gamePayInfos[0]);
        string currency = gamePayInfos[1];
        string productId = gamePayInfos[2];
        string productName = gamePayInfos[3];
        string appName = gamePayInfos[4];
        string userId = gamePayInfos[5];
        string userName = gamePayInfos[6];
        string cpInfo = gamePayInfos[7];
        string userLevel = gamePayInfos[8];
        string serverId = gamePayInfos[9];


        Debug.Log(money + "money " + currency + "productId " + productId + "productName " + productName + "appName " + appName + "userId " + userId + " userName" + userName + " cpInfo" +cpInfo+ " userLevel" + userLevel + " serverId" + serverId + "serverId");

        // Of the parsed fields, only userLevel, appName, productId, money and currency are passed,
        // in that order. A client-generated order id and a single-space string follow them.
        ExecAndroidMethod("OnGooglePay", new string[] { userLevel, appName, productId, money.ToString(), currency, HKSingletonInst<HKSDKUtils>.GetInstance().CreateOrderIDByClient()," "});
    }

    public void OnMorePay(string gamePayInfo)
    {
        // Sends the server id and the hero LocalId, then two single-space strings.
        ExecAndroidMethod("OnMorePay", new string[] {HKApplicationEvent.GameServerId_from_Server.ToString(), HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.LocalId," "," "});
    }


    public void OpenFBGiftActivity()
    {
        string _serverId = HKApplicationEvent.GameServerId_from_Server.ToString();
        string _guid = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.LocalId;
        ExecAndroidMethod("OpenFBGiftActivity", new string[] { _serverId, _guid });
    }

    public void GoGooglePlay()
    {
        ExecAndroidMethod("GoGooglePlay");
        // Set after the call, so the resume that follows the return from the store triggers the
        // check in OnApplicationPause.
        isSendFiveStarMsg = true;
    }

    public void GetFBCount()
    {
        string _serverId = HKApplicationEvent.GameServerId_from_Server.ToString();
        string _guid = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.LocalId;
        ExecAndroidMethod("GetFBCount", new string[] { _serverId, _guid });
    }

    public void StartGalrinexService(string _serverId)
    {
        ExecAndroidMethod("StartGalrinexService", new string[] { _serverId, HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.LocalId });
    }

    public void StopGalrinexService()
    {
        ExecAndroidMethod("StopGalrinexService");
    }
    #endregion

    #region SDK回调
    public void OnAndroidSDKLoginCallBack(string sdkid)
    {
        Debug.Log("sdkid is " + sdkid);
        HKSingletonInst<HKSDKUtils>.GetInstance().LoginSuccessfulCallback(sdkid);
    }

    public void OnAndroidSDKInitInfoCallBack(string _info)
    {
        Debug.Log("galrinex init info is " + _info);
        // Expects four underscore-separated booleans, for example "true_false_true_false": FB
        // button shown, other pay hidden, FB effect shown, five-star hidden. Any other count
        // leaves all four flags unchanged. If a value fails to parse, the flags set before it keep
        // their new values and the error is only logged.
        string[] paramList = _info.Split('_');
        try
        {
            if (paramList.Length == 4)
            {
                IsShowFbBtn = bool.Parse(paramList[0]);
                IsShowOtherPay = bool.Parse(paramList[1]);
                IsShowFbEffect = bool.Parse(paramList[2]);
                IsShowFiveStarBtn = bool.Parse(paramList[3]);
            }
        }
        catch(Exception ex)
        {
            Debug.LogError("eyousdk OnAndroidSDKInitInfoCallBack:" + ex.ToString());
        }

    }

    public void OnAndroidFBCountCallBack(string count)
    {
    }
    #endregion

    private void OnApplicationPause(bool paused)
    {
        // Fires only on resume (paused is false) while the flag is set. Clearing the flag stops
        // later resumes from sending the check again.
        if (isSendFiveStarMsg && !paused)
        {
            HKSingletonInst<HKSDKUtils>.GetInstance().CheckToSendFiveStartsActivityToServer();
            isSendFiveStarMsg = false;
            HKDebug.Log("android已向服务器发送五星好评验证", "g", "HKDEBUG");
        }
        else
        {
            HKDebug.Log("android的一些参数返回 :"+isSendFiveStarMsg.ToString()+ paused.ToString(), "g", "HKDEBUG");
        }
    }
}
