/*
 * Bridges a Unity game and native iOS code: the native side pushes configuration and SDK results
 * into this component as single-string callbacks, and static wrappers send game events and
 * requests back out. Incoming values are parsed, either as JSON through LitJson or as
 * underscore-separated fields, and written onto the shared HKSDKUtils singleton, which also
 * receives the login, logout, pay and window results relayed from here. Outgoing calls go either
 * to functions linked into the app through DllImport("__Internal") or to HJSDKConnector.
 * Auto-login is steered by an int in PlayerPrefs under HKSDKUtils.galrinexAutoLoginKey: a
 * successful login sets it to 1, ChangeAccount sets it to 0, and LoginSDK reads it.
 */
using System;
using UnityEngine;
using LitJson;

/// <summary>
/// Must sit on a scene object for Start and the instance callbacks to run; the static wrappers need
/// no instance.
/// </summary>
public class HKiOSSdk : MonoBehaviour 
{
	
	/// <summary>
	/// To initialize SDK Plugins
	/// </summary>
	public bool isUseBugly = true;
	public bool isTestBugly = false;

	private static string SendBackObject="HKUI Root(2D)";
	/// <summary>
	/// Starts as this default and is replaced by the channelName field of each successful login's
	/// JSON; being static, the latest login's value is readable without an instance.
	/// </summary>
	public static string HjChannelNameStr = "iOSDefault_HJChannelName";
	/// <summary>
	/// Defaults to false and is set only by FBActivityCountsCheckCallback from the third field of
	/// its payload; a value other than 0 or 1 there leaves it unchanged.
	/// </summary>
	public static bool IsShowFiveStar;

	/// <summary>
	/// 开始
	/// </summary>
	void Start()
	{
		// With isUseBugly cleared in the Inspector, none of the three BuglyAgent calls run and
		// this component sets up no crash reporting; the app id is supplied before the exception
		// handler is enabled.
		if(isUseBugly){
			BuglyAgent.ConfigDebugMode(false);
			BuglyAgent.InitWithAppId("YOUR_BUGLY_APP_ID");
			BuglyAgent.EnableExceptionHandler();
		}
	}

	/// <summary>
	/// 获得苹果用户deviceToken信息
	/// </summary>
	/// <param name="deviceToken">Device token.</param>
	public void getDeviceTokenFromOC(string deviceToken)
	{

		// Stored exactly as received, with no parsing or check.
		HKSingletonInst<HKSDKUtils>.GetInstance().DeviceTokenStr = deviceToken;
		HKDebug.Log("HKiOSSdk : getDeviceTokenFromOC , deviceToken : " + deviceToken,"g","HKDEBUG");
	}


	/// <summary>
	/// To get parameters from SDK loaded by "Project-Info.plist".
	/// </summary>
	/// <param name="_paramsStr">Parameters string, formated json.</param>
	public void getInfoParamsFromOC(string _paramsStr)
	{
		HKDebug.Log("HKiOSSdk: getInfoParamsFromOC , _paramsStr : " + _paramsStr,"g","HKDEBUG");

		// All four fields are read before any singleton field is written, so a failing read here
		// leaves the singleton untouched.
		JsonData _JsonData = JsonMapper.ToObject(_paramsStr);
		string _channelNameStr = (string)_JsonData["channelName"];
		string _serverTypeStr = (string)_JsonData["serverType"];
        string _systemPlatformStr = (string)_JsonData["systemPlatform"];
		string _loginType = (string)_JsonData ["loginType"];
		HKDebug.Log("HKiOSSdk: getInfoParamsFromOC , channelName : " + _channelNameStr +", serverType : " + _serverTypeStr + ", systemPlatform : " + _systemPlatformStr + ", loginType : " + _loginType,"g","HKDEBUG");

		// ChannelName and PlatformStr are also written by getServersForGaeaData, and ServerTypeStr
		// by getServerTypeFromOC, so whichever of these callbacks arrives last decides the stored
		// value.
		HKSingletonInst<HKSDKUtils>.GetInstance().ChannelName = _channelNameStr;
		HKSingletonInst<HKSDKUtils>.GetInstance().ServerTypeStr = _serverTypeStr;
		HKSingletonInst<HKSDKUtils>.GetInstance().PlatformStr = _systemPlatformStr;
		// int.Parse throws on an empty or non-numeric loginType, and this happens after
		// ChannelName, ServerTypeStr and PlatformStr have already been stored; for example "2"
		// yields LoginType 2.
		HKSingletonInst<HKSDKUtils>.GetInstance ().LoginType = int.Parse (_loginType);

	}

	/// <summary>
	/// 获得苹果平台更新的游戏版本号
	/// </summary>
	/// <param name="gameUpdateVersion">(上线校对)更新的游戏版本号</param>
	public void getGameUpdateVersionFromOC(string gameUpdateVersion)
	{

		// Kept as a raw string; no version comparison happens here.
		HKSingletonInst<HKSDKUtils>.GetInstance().GameUpdateVersion = gameUpdateVersion;
		HKDebug.Log("HKiOSSdk : getGameUpdateVersionFromOC, gameUpdateVersion :  " + gameUpdateVersion,"g","HKDEBUG");

	}


	/// <summary>
	/// 获得苹果机型配置表
	/// </summary>
	/// <param name="deviceModelStr">iOS设备机型配置表</param>
	public void getiOSSpecificModels(string deviceModelStr)
	{
		HKSingletonInst<HKSDKUtils>.GetInstance().IOSSpecificModelsStr = deviceModelStr;
		HKDebug.Log("HKiOSSdk : getiOSSpecificModels, deviceModelStr : " + deviceModelStr,"g","HKDEBUG");
	}


	/// <summary>
	/// 获得Gaea信息
	/// </summary>
	/// <param name="serverGaeaData">渠道玩家配置【GaeaAppID_platformStr_channelName_deviceID（udidStr）_（此时为空）_deviceID2（idfa）_ipStr（ip）_appVersion（appversion）_iosDeviceType（ipad 1   iphone 0）_(typeptr)（typeptr_Type为device）_（typeptr_version）】</param>
	public void getServersForGaeaData(string serverGaeaData)
	{
		HKDebug.Log("HKiOSSdk : getServersForGaeaData , serverGaeaData : " + serverGaeaData,"g","HKDEBUG");
		string _serverGaeaData = serverGaeaData;
		// Fields are taken by position, so the payload needs at least eight underscore-separated
		// parts, and a value that itself contains an underscore shifts every later field. For
		// example "app_plat_chan_dev__dev2_ip_ver" gives GaeaAppID "app", DeviceID "dev", an empty
		// part at index 4, DeviceID2 "dev2", IpStr "ip" and AppVersion "ver".
		string[] _Data= _serverGaeaData.Split('_');

		HKSingletonInst<HKSDKUtils>.GetInstance().GaeaAppID = _Data[0];
		HKSingletonInst<HKSDKUtils>.GetInstance().PlatformStr = _Data[1];
		HKSingletonInst<HKSDKUtils>.GetInstance().ChannelName = _Data[2];
		HKSingletonInst<HKSDKUtils>.GetInstance().DeviceID = _Data[3];
		// Index 4 is skipped (the doc comment marks it empty at this point) and parts past index 7
		// are ignored; with too few parts the first out-of-range index throws after the earlier
		// fields were already written.
		HKSingletonInst<HKSDKUtils>.GetInstance().DeviceID2 = _Data[5];
		HKSingletonInst<HKSDKUtils>.GetInstance().IpStr = _Data[6];
        HKSingletonInst<HKSDKUtils>.GetInstance().AppVersion = _Data[7];
        HKDebug.Log("HKiOSSdk : getServersForGaeaData , appID : " + HKSingletonInst<HKSDKUtils>.GetInstance().GaeaAppID,"g","HKDEBUG");
		HKDebug.Log("HKiOSSdk : getServersForGaeaData , platformStr : " + HKSingletonInst<HKSDKUtils>.GetInstance().PlatformStr,"g","HKDEBUG");
		HKDebug.Log("HKiOSSdk : getServersForGaeaData , channelName : " + HKSingletonInst<HKSDKUtils>.GetInstance().ChannelName,"g","HKDEBUG");
		HKDebug.Log("HKiOSSdk : getServersForGaeaData , deviceID : " + HKSingletonInst<HKSDKUtils>.GetInstance().DeviceID,"g","HKDEBUG");
		// DeviceID1 is not assigned in this method, so this logs whatever the singleton already
		// holds.
		HKDebug.Log("HKiOSSdk : getServersForGaeaData , deviceID1 : " + HKSingletonInst<HKSDKUtils>.GetInstance().DeviceID1,"g","HKDEBUG");
		HKDebug.Log("HKiOSSdk : getServersForGaeaData , deviceID2 : " + HKSingletonInst<HKSDKUtils>.GetInstance().DeviceID2,"g","HKDEBUG");
		HKDebug.Log("HKiOSSdk : getServersForGaeaData , ipStr : " + HKSingletonInst<HKSDKUtils>.GetInstance().IpStr,"g","HKDEBUG");
        HKDebug.Log("HKiOSSdk : getServersForGaeaData , appVersion : " + HKSingletonInst<HKSDKUtils>.GetInstance().AppVersion,"g","HKDEBUG");
	}



	#region 数数SDK接口
	/// <summary>
    /// 上传登录信息
    /// </summary>
    /// <param name="gaeaId"></param>
    /// <param name="loginType"></param>
	[System.Runtime.InteropServices.DllImport ("__Internal")]
	private static extern void SDKGaeaPlatformLogin(string gaeaID,string loginType);

	/// <summary>
	/// Logs and then forwards the arguments unchanged to the linked native function; the other four
	/// wrappers in this region follow the same log-then-forward shape.
	/// </summary>
	public static void px_SDKGaeaLogin(string gaeaId, string loginType)
	{
		HKDebug.Log("HKiOSSdk : px_SDKGaeaLogin , gaeaID :【 " + gaeaId + " 】,  loginType : 【 " + loginType + " 】", "g", "HKDEBUG");
		SDKGaeaPlatformLogin(gaeaId, loginType);
	}

    /// <summary>
    /// 上传创建角色信息
    /// </summary>
    /// <param name="accountId"></param>
    /// <param name="serverId"></param> 游戏角色的服务器
    [System.Runtime.InteropServices.DllImport ("__Internal")]
	private static extern void SDKGaeaRoleCreate(string accountID,string serverID);

	/// <summary>
	/// Arguments are passed in the same order as the extern declaration, account first and server
	/// second.
	/// </summary>
	public static void px_SDKGaeaCreateRole(string accountId, string serverId)
	{
		HKDebug.Log("HKiOSSdk : px_SDKGaeaCreateRole , accountId :【  " + accountId + " 】,  serverId :【  " + serverId + " 】", "g", "HKDEBUG");
		SDKGaeaRoleCreate(accountId, serverId);
	}

    /// <summary>
    /// 上传设置等级
    /// </summary>
    /// <param name="level"></param>
    /// <param name="accountId"></param>
    [System.Runtime.InteropServices.DllImport ("__Internal")]
	private static extern void SDKGaeaRoleSetLevel(int level,string accountID);

	public static void px_SDKGaeaRoleSetLevel(int level, string accountID)
	{	
		HKDebug.Log("HKiOSSdk : px_SDKGaeaRoleSetLevel , level :[ " + level + " ], accountID :[ " + accountID + " ]", "g", "HKDEBUG");
		SDKGaeaRoleSetLevel(level, accountID);
	}

    /// <summary>
    /// 上传角色登录信息
    /// </summary>
    /// <param name="accountId"></param>
    /// <param name="serverId"></param>
    /// <param name="levelId"></param> 
    [System.Runtime.InteropServices.DllImport ("__Internal")]
	private static extern void SDKGaeaRoleLogin(string accountID,string serverID,int levelID);

	public static void px_SDKGaeaRoleLogin(string accountId, string serverId, int levelId)
	{
		HKDebug.Log("HKiOSSdk : px_SDKGaeaRoleLogin , accountId : 【 " + accountId + " 】,  serverId  :【 " + serverId + " 】,  levelId : 【 "+ levelId + "】", "g", "HKDEBUG");
		SDKGaeaRoleLogin(accountId, serverId, levelId);
	}

    /// <summary>
    /// 设置自定义事件
    /// </summary>
    /// <param name="identifier"></param>
    [System.Runtime.InteropServices.DllImport ("__Internal")]
	private static extern void SDKGaeaAutoEvent(string identifier);

	public static void px_SDKGaeaAutoEvent(string identifier)
	{
		HKDebug.Log("HKiOSSdk : px_SDKGaeaAutoEvent , identifier : [ " + identifier + " ]", "g", "HKDEBUG");
		SDKGaeaAutoEvent(identifier);
	}
	#endregion


	/// <summary>
	/// 获得服务器备案名单类型
	/// </summary>
	/// <param name="serverType">Server type.</param>
	public void getServerTypeFromOC(string serverType)
	{
		// Overwrites any ServerTypeStr that getInfoParamsFromOC stored from its JSON; the later of
		// the two calls wins.
		HKSingletonInst<HKSDKUtils>.GetInstance().ServerTypeStr = serverType;
		HKDebug.Log("HKiOSSdk : getServerTypeFromOC , serverType : " + serverType,"g","HKDEBUG");
	}


	#region iOS游戏升级需要OC接口

	/// <summary>
	/// 调用Objective-C获得磁盘剩余空间
	/// </summary>
	/// <returns>The free storage space.</returns>
	/// 
	[System.Runtime.InteropServices.DllImport ("__Internal")]
	private static extern long GetFreeStorage();
	/// <summary>
	/// Returns the native result unchanged; no unit conversion or range check is done here.
	/// </summary>
	public static long getFreeStorageSpace()
	{
		HKDebug.Log("HKiOSSdk : getFreeStoreSpaceL.","g","HKDEBUG");
		long freeStorageSpace=-1;
		freeStorageSpace=GetFreeStorage();
		return freeStorageSpace;
	}


	/// <summary>
	/// 跳转到App store
	/// </summary>
	[System.Runtime.InteropServices.DllImport ("__Internal")]
	private static extern void Go2Appstore(string goAppstoreURL);

	/// <summary>
	/// 游戏升级 ，跳转到app store
	/// </summary>
	/// <param name="goAppstoreURL">app store url地址</param>
	public static void px_Go2AppStore(string goAppstoreURL)
	{
		HKDebug.Log("HKiOSSdk : Go2AppStore","g","HKDEBUG");
		// The URL is passed through as given.
		Go2Appstore(goAppstoreURL);
	}
	#endregion

	#region HJSDK调用OC方法


	/// <summary>
	/// Relays the app's resign-active notice to the singleton with no arguments;
	/// appWillEnterForeground below is its counterpart.
	/// </summary>
	public void appWillResignActive()
	{ 
		HKDebug.Log("HKiOSSdk : appWillResignActive","g","HKDEBUG");
		HKSingletonInst<HKSDKUtils>.GetInstance().appWillResignActive ();
	}

	public void appWillEnterForeground()
	{
		HKDebug.Log("HKiOSSdk : appWillEnterForeground","g","HKDEBUG");
		HKSingletonInst<HKSDKUtils>.GetInstance().appWillEnterForeground ();
	}



	/// <summary>
	/// SDK Login. 登录 【嗨聚SDK、安锋SDK、七酷SDK、金立SDK、及以上的渠道服SDK】
	/// </summary>

	public static void LoginSDK()
	{
		HKDebug.Log("HKiOSSdk : LoginSDK","g","HKDEBUG");
		// Three cases: no stored key, as on a first run, logs in; a stored 1 logs in; a stored 0
		// calls hkHJ_Logout instead. Any other stored int makes no SDK call at all.
		if( PlayerPrefs.HasKey(HKSDKUtils.galrinexAutoLoginKey)){

			// The 1 is written by LoginSuccessfulCallback and the 0 by ChangeAccount, so after an
			// account change the next LoginSDK logs out rather than in, until a successful login
			// writes 1 again.
			if(PlayerPrefs.GetInt(HKSDKUtils.galrinexAutoLoginKey) == 1)
			{
				HJSDKConnector.hkHJ_Login();
			}else if(PlayerPrefs.GetInt(HKSDKUtils.galrinexAutoLoginKey) == 0)
			{
				HJSDKConnector.hkHJ_Logout();
			}

		}else{
			HJSDKConnector.hkHJ_Login();
		}
		

	}

	/// <summary>
	/// 调用嗨聚 SDK 接口  【上传嗨聚 角色信息】
	/// </summary>
	/// <param name="_info"></param>
	public static void UploadUserInfo(string _info)
	{
		Debug.Log("HKiOSSdk : UploadUserInfo");
		HJSDKConnector.UploadUserInfo(_info);
	}


	/// <summary>
	/// Show login successful or login failed result.
	/// </summary>
	/// <param name="backStr">Back string.</param>
	public void LoginSuccessfulCallback(string backStr)
	{

		// The toolbar is shown before the payload is parsed, so it stays shown even if a later
		// read or int.Parse throws.
		IsShowToolbarSDK (true);

		HKDebug.Log("HKiOSSdk : LoginSuccessfulCallback","g","HKDEBUG");

		JsonData _jsonData = JsonMapper.ToObject(backStr);
		string userIdStr = (string)(_jsonData["userId"]);
		string _sessionIdStr = (string)(_jsonData["sessionId"]);
		string _extStr = (string)(_jsonData["extStr"]);
		string _channelAppIDStr = (string)(_jsonData["channelAppID"]);
		// Written to the static field rather than the singleton.
		HjChannelNameStr = (string)(_jsonData["channelName"]);

		HKSingletonInst<HKSDKUtils>.GetInstance().ChannelLoginToken = _sessionIdStr;
		HKSingletonInst<HKSDKUtils>.GetInstance().ChannelLoginExtStr = _extStr;
		HKSingletonInst<HKSDKUtils>.GetInstance().ChannelAppID = _channelAppIDStr;

		// These five ids arrive as JSON strings and go through int.Parse, which throws on an empty
		// or non-numeric value; for example "child_id":"12" gives NJChildId 12. ChannelLoginToken,
		// ChannelLoginExtStr and ChannelAppID are already stored by then, so a throw here leaves
		// those set and skips everything after.
		int childId = int.Parse((string)(_jsonData["child_id"]));
		int channelId = int.Parse((string)(_jsonData["channel_id"]));
		int acId = int.Parse((string)(_jsonData["acid"]));
		int packageId = int.Parse((string)(_jsonData["package_id"]));
		string imeiStr = (string)(_jsonData["imei"]);
		int appidInt = int.Parse((string)(_jsonData["njAppID"]));
		string sdkVer = (string)(_jsonData["njSdkVersion"]);
		string fzSessionIdStr = (string)(_jsonData["fzSessionId"]);

		HKSingletonInst<HKSDKUtils>.GetInstance().NJChildId = childId;
		HKSingletonInst<HKSDKUtils>.GetInstance().NJChannelId = channelId;
		HKSingletonInst<HKSDKUtils>.GetInstance().NJAcId = acId;
		HKSingletonInst<HKSDKUtils>.GetInstance().NJPackageId = packageId;
		HKSingletonInst<HKSDKUtils>.GetInstance().NJImei = imeiStr;
		HKSingletonInst<HKSDKUtils>.GetInstance().NJAppid = appidInt;
		HKSingletonInst<HKSDKUtils>.GetInstance().NJSDKVer = sdkVer;

		HKSingletonInst<HKSDKUtils>.GetInstance().FZSessionId = fzSessionIdStr;

		// The session token is printed as "***" instead of its value.
		HKDebug.Log("---- userId : " + userIdStr + " loginToken ："+ "***" + "  loginExt : " + HKSingletonInst<HKSDKUtils>.GetInstance().ChannelLoginExtStr + "  channelAppID : " + HKSingletonInst<HKSDKUtils>.GetInstance().ChannelAppID + "  channelName : " + HjChannelNameStr,"g","HKDEBUG");

		// Every singleton field above is assigned before this hand-off, so anything it reads
		// reflects this login; only userId travels as the argument.
		HKSingletonInst<HKSDKUtils>.GetInstance().LoginSuccessfulCallback(userIdStr);
		// Auto-login is armed last, after the singleton has taken the result, so a payload that
		// fails to parse never sets the flag to 1.
		PlayerPrefs.SetInt (HKSDKUtils.galrinexAutoLoginKey, 1);
	}



	/// <summary>
	/// Logins the failed callback.
	/// </summary>
	/// <param name="backStr">Back string.</param>
	public void LoginFailedCallback(string backStr)
	{
		HKDebug.Log("HKiOSSdk : LoginFailedCallback, backStr is : " + backStr,"g","HKDEBUG");
		HKSingletonInst<HKSDKUtils>.GetInstance().LoginFailedCallback(backStr);
	}


	/// <summary>
	/// SDK logout.  登出
	/// </summary>
	public static void LogoutSDK()
    {
		HKDebug.Log("HKiOSSdk : LogoutSDK","g","HKDEBUG");
    }



	/// <summary>
	/// Logouts the successful callback.
	/// </summary>
	/// <param name="backStr">Back string.</param>
	public void LogoutSuccessfulCallback(string backStr)
	{
		// Hides the toolbar before the singleton hears of the logout, the reverse of the show call
		// in LoginSuccessfulCallback.
		IsShowToolbarSDK (false);

		HKDebug.Log("HKiOSSdk : LogoutSuccessfulCallback, backStr : " + backStr,"g","HKDEBUG");

		// The raw string is passed through unparsed, as in the failure callback below.
		HKSingletonInst<HKSDKUtils>.GetInstance().LogoutSuccessfulCallback(backStr);
	}


	/// <summary>
	/// Logouts the failed callback.
	/// </summary>
	/// <param name="backStr">Back string.</param>
	public void LogoutFailedCallback(string backStr)
	{
		HKDebug.Log("HKiOSSdk : LogoutFailedCallback, backStr : " + backStr,"g","HKDEBUG");

		HKSingletonInst<HKSDKUtils>.GetInstance().LogoutFailedCallback(backStr);
	}

	/// <summary>
	/// SDK Center . 调用SDK 来打开用户中心 
	/// </summary>
	public static void UserCenter(string gamerInfo)
    {
		HKDebug.Log("HKiOSSdk : UserCenter","g","HKDEBUG");
		// gamerInfo is forwarded as-is.
		HJSDKConnector.hkHJ_UserCenter(gamerInfo);
		
    }

	/// <summary>
	/// 关闭渠道所有窗口事件,返回游戏的操作.
	/// </summary>
	/// <param name="backStr">Back string.</param>
	public void closeWindowCallback(string backStr)
	{
		HKDebug.Log("HKiOSSdk : closeWindowCallback, backStr : " + backStr,"g","HKDEBUG");

		HKSingletonInst<HKSDKUtils>.GetInstance().closeWindowCallback(backStr);
	}

	/// <summary>
	/// SDK Change account. Then to logout game account.切换账号，登出游戏账号 【安锋SDK、七酷SDK、金立SDK】
	/// </summary>
	public static void ChangeAccount()
    {
		HKDebug.Log("HKiOSSdk : ChangeAccount","g","HKDEBUG");

		// The flag is cleared before the SDK call, so LoginSDK takes its logout branch next time
		// whatever the account change itself then does.
		PlayerPrefs.SetInt (HKSDKUtils.galrinexAutoLoginKey, 0);

		HJSDKConnector.hkHJ_ChangeAccount();
    }

	/// <summary>
	/// To show or hide toolbar. 显示 或  隐藏工具条【安锋SDK、七酷SDK、金立SDK】
	/// </summary>
	/// <param name="showFlag">Show flag.</param>
	public static void IsShowToolbarSDK (bool showFlag)
	{	
		HKDebug.Log("HKiOSSdk : IsShowToolbarSDK","g","HKDEBUG");

		// Called with true by LoginSuccessfulCallback and with false by LogoutSuccessfulCallback.
		HJSDKConnector.hkHJ_IsShowToolbar(showFlag);
	}

	/// <summary>
	/// To show toolbar sdk.  【安锋SDK、七酷SDK、金立SDK】
	/// </summary>
	public static void ShowToolBarSDK()
	{
		HKDebug.Log("HKiOSSDK: ShowToolBarSDK","g","HKDEBUG");

		HJSDKConnector.hkHJ_ShowToolBar();
	}

	/// <summary>
	/// To submit role infomation. 上传角色信息接口 【上传金立 SDK 角色信息、安锋SDK服务器信息、七酷SDK服务器信息】
	/// </summary>
	/// <param name="info">Info.</param>
	public static void NJSubmitUserInfo(string info)
	{
		// Forwards without logging, unlike the other wrappers here.
		HJSDKConnector.hkHJ_NJUploadInfo(info);
	}

	/// <summary>
	/// 调用嗨聚 SDK 接口 【支付】
	/// </summary>
	/// <param name="payInfo"></param>
    public static void PaySDK(string payInfo)
    {

		HKDebug.Log("HKiOSSdk : PaySDK. " + payInfo,"g","HKDEBUG");
		// payInfo is passed unchanged; the three Pay*Callback methods below relay outcomes to the
		// singleton, each with its raw string.
		HJSDKConnector.hkHJ_Pay(payInfo);
    }



	/// <summary>
	/// Paies the successful callback.
	/// </summary>
	/// <param name="backStr">Back string.</param>
	public void PaySuccessfulCallback(string backStr)
	{
		HKDebug.Log("HKiOSSdk : paySuccessfulCallback, backStr : " + backStr,"g","HKDEBUG");
		HKSingletonInst<HKSDKUtils>.GetInstance().PaySuccessfulCallback(backStr);
	}


	/// <summary>
	/// Paies the failed callback.
	/// </summary>
	/// <param name="backStr">Back string.</param>
	public void PayFailedCallback(string backStr)
	{
		HKDebug.Log("HKiOSSdk : payFailedCallback, backStr : " + backStr,"g","HKDEBUG");
		// The singleton's method here is spelled payFailedCallback, in lower case, unlike its
		// siblings.
		HKSingletonInst<HKSDKUtils>.GetInstance().payFailedCallback(backStr);
	}



	/// <summary>
	/// Paies the cancel callback.
	/// </summary>
	/// <param name="backStr">Back string.</param>
	public void PayCancelCallback(string backStr)
	{
		HKDebug.Log("HKiOSSdk : payCancelCallback, backStr : " + backStr,"g","HKDEBUG");
		HKSingletonInst<HKSDKUtils>.GetInstance().PayCancelCallback(backStr);
	}


	/// <summary>
	/// 展示 FB 活动页面   【七酷渠道使用】
	/// </summary>
	public static void ShowFBActivity()
	{
		HKDebug.Log("HKiOSSdk : ShowFBActivity.","g","HKDEBUG");
		// Takes no arguments and only relays the request.
		HJSDKConnector.hkHJ_ShowFBActivity ();
	}

	/// <summary>
	/// 检查 FB活动的状态以及五星好评的活动状态  【七酷渠道使用】
	/// </summary>
	public static void CheckFBActivityCount(string userInfo)
	{
		HKDebug.Log("HKiOSSdk : CheckFBActivityCount.","g","HKDEBUG");
		// userInfo is passed unchanged.
		HJSDKConnector.hkHJ_CheckFBActivityCount (userInfo);
	}

	public static void FiveStartsActivity()
	{
		HKDebug.Log("HKiOSSdk : FiveStartsActivity","g","HKDEBUG");
		HJSDKConnector.hkHJ_FiveStartsActivity ();
	}

	/// <summary>
	/// 数数支付接口
	/// </summary>
	//1.1传递的具体json数据，验证支付信息是否有效（选）
	public static void PayAnalyse(string payInfo)
	{
		HKDebug.Log("HKiOSSdk : PayAnalyse","g","HKDEBUG");
		// The payload is handed on as-is; nothing here checks it.
		HJSDKConnector.hkHJ_PayAnalyse (payInfo);
	}


	/// <summary>
	/// FBs the activity counts check callback. 检查FB活动的状态回调  【七酷渠道活动使用】
	/// </summary>
	/// <param name="fbActivityCount">Fb activity count.</param>
	public void FBActivityCountsCheckCallback(string fbActivityCount)
	{
		//  ：0 该渠道没有FB活动，不显示入口按钮   1 FB可以进行活动，显示入口按钮     2 FB不可以进行活动，显示入口按钮

		Debug.Log("fbActivityCount : " + fbActivityCount);

		// Needs at least three underscore-separated integer fields, each parsed with int.Parse, so
		// fewer parts or a non-numeric part throws before any state changes. For example "2_1_1"
		// shows the button with state true, sets IsShowFiveStar to true, then notifies the
		// singleton.
		string[] _Arr = fbActivityCount.Split('_');
		int _fbBtnStateInt = int.Parse(_Arr[0]);
		int _fbBtnLight = int.Parse(_Arr[1]);
		int _fiveStarShowInt = int.Parse (_Arr [2]);

		// As the comment above describes, 0 hides the button, 1 shows it with state false and 2
		// shows it with state true; any other value leaves both untouched.
		if(_fbBtnStateInt == 0)
		{
			HKSingletonInst<HKSDKUtils>.GetInstance().ShowFBBtnInGame(false);
			HKSingletonInst<HKSDKUtils>.GetInstance().SetFBBtnState(false);
		}else if (_fbBtnStateInt == 1) 
		{
			HKSingletonInst<HKSDKUtils>.GetInstance().ShowFBBtnInGame(true);
			HKSingletonInst<HKSDKUtils>.GetInstance().SetFBBtnState(false);

		}else if(_fbBtnStateInt == 2)
		{
			HKSingletonInst<HKSDKUtils>.GetInstance().ShowFBBtnInGame(true);
			HKSingletonInst<HKSDKUtils>.GetInstance().SetFBBtnState(true);
		}


		// Only 0 and 1 are recognised; other values keep the previous IsShowFiveStar.
		if (_fiveStarShowInt == 0) {
			IsShowFiveStar = false;

		} else if (_fiveStarShowInt == 1) {
			IsShowFiveStar = true;
		}
		// Runs after both the button and IsShowFiveStar are updated, so anything the singleton
		// reads reflects this payload.
		HKSingletonInst<HKSDKUtils>.GetInstance().FBActivityCountsCheckCallback();

	}

	/// <summary>
	/// 华为在线支付，服务器端调用SDK返回的订单验证信息，进行验证.
	/// 华为计费支付回调
	/// </summary>
	/// <param name="iapVerifyInfo">Iap verify info.</param>
	public void IAPVerifyToServerFunc(string iapVerifyInfo)
	{
		Debug.Log("in HKiOSSdk , IAPVerifyToServerFunc : " + iapVerifyInfo);
		// Forwards the verification string unparsed to the singleton.
		HKSingletonInst<HKSDKUtils>.GetInstance().IAPVerifyToServerFunc(iapVerifyInfo);
	}


	/// <summary>
	/// To active initialize. First inovke SDK login. First auto submit role info. First to invoke Hongdongchangxia SDK interface .【MI小米渠道使用】
	/// </summary>
	public static void ActiveInitializeUI()
	{
		
	}


    #endregion
}
