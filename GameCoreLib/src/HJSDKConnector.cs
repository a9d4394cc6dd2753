#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using XLua;


public class HJSDKConnector {

    private static XLua.DelegateBridge _c__Hotfix0_ctor;
    private static XLua.DelegateBridge __Hotfix0_hkHJ_Login;
    private static XLua.DelegateBridge __Hotfix0_hkHJ_Logout;
    private static XLua.DelegateBridge __Hotfix0_hkHJ_Pay;
    private static XLua.DelegateBridge __Hotfix0_hkHJ_ChangeAccount;
    private static XLua.DelegateBridge __Hotfix0_hkHJ_UserCenter;
    private static XLua.DelegateBridge __Hotfix0_hkHJ_NJUploadInfo;
    private static XLua.DelegateBridge __Hotfix0_hkHJ_IsShowToolbar;
    private static XLua.DelegateBridge __Hotfix0_hkHJ_ShowToolBar;
    private static XLua.DelegateBridge __Hotfix0_hkHJ_ShowFBActivity;
    private static XLua.DelegateBridge __Hotfix0_hkHJ_CheckFBActivityCount;
    private static XLua.DelegateBridge __Hotfix0_UploadUserInfo;
    private static XLua.DelegateBridge __Hotfix0_hkHJ_FiveStartsActivity;
    private static XLua.DelegateBridge __Hotfix0_hkHJ_PayAnalyse;

        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="HKSDKHJ_Login")]
        private static extern void HKSDKHJ_Login();
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="HKSDKHJ_Logout")]
        private static extern void HKSDKHJ_Logout();
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="HKSDKHJ_Pay")]
        private static extern void HKSDKHJ_Pay(string payInfo);
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="HKSDKHJ_ChangeAccount")]
        private static extern void HKSDKHJ_ChangeAccount();
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="HKSDKHJ_UserCenter")]
        private static extern void HKSDKHJ_UserCenter(string gamerInfo);
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="HKSDKHJ_NJUploadInfo")]
        private static extern void HKSDKHJ_NJUploadInfo(string gamerInfo);
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="HKSDKHJ_IsShowToolbar")]
        private static extern void HKSDKHJ_IsShowToolbar(bool showFlag);
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="HKSDKHJ_ShowToolBar")]
        private static extern void HKSDKHJ_ShowToolBar();
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="HKSDKHJ_ShowFBActivity")]
        private static extern void HKSDKHJ_ShowFBActivity();
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="HKSDKHJ_CheckFBActivityCount")]
        private static extern void HKSDKHJ_CheckFBActivityCount(string userInfo);
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="HKSDK_UploadUserInfo")]
        private static extern void HKSDK_UploadUserInfo(string _userInfo);
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="HKSDKHJ_FiveStartsActivity")]
        private static extern void HKSDKHJ_FiveStartsActivity();
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="HKSDKHJ_PayAnalyse")]
        private static extern void HKSDKHJ_PayAnalyse(string payInfo);
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="IOSActiveInitializeUI")]
        public static extern void IOSActiveInitializeUI();

    public HJSDKConnector()
    {
        XLua.DelegateBridge fixFunc = _c__Hotfix0_ctor;
        if (fixFunc != null)
        {
            fixFunc.__Gen_Delegate_Imp50(this);
        }
    }

    public static void hkHJ_Login()
    {
        XLua.DelegateBridge fixFunc = __Hotfix0_hkHJ_Login;
        if (fixFunc != null)
        {
            fixFunc.__Gen_Delegate_Imp7();
            return;
        }
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
        {
            HKSDKHJ_Login();
        }
    }

    public static void hkHJ_Logout()
    {
        XLua.DelegateBridge fixFunc = __Hotfix0_hkHJ_Logout;
        if (fixFunc != null)
        {
            fixFunc.__Gen_Delegate_Imp7();
            return;
        }
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
        {
            HKSDKHJ_Logout();
        }
    }

    public static void hkHJ_Pay(string payInfo)
    {
        XLua.DelegateBridge fixFunc = __Hotfix0_hkHJ_Pay;
        if (fixFunc != null)
        {
            fixFunc.__Gen_Delegate_Imp50(payInfo);
            return;
        }
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
        {
            HKSDKHJ_Pay(payInfo);
        }
    }

    public static void hkHJ_ChangeAccount()
    {
        XLua.DelegateBridge fixFunc = __Hotfix0_hkHJ_ChangeAccount;
        if (fixFunc != null)
        {
            fixFunc.__Gen_Delegate_Imp7();
            return;
        }
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
        {
            HKSDKHJ_ChangeAccount();
        }
    }

    public static void hkHJ_UserCenter(string gamerInfo)
    {
        XLua.DelegateBridge fixFunc = __Hotfix0_hkHJ_UserCenter;
        if (fixFunc != null)
        {
            fixFunc.__Gen_Delegate_Imp50(gamerInfo);
            return;
        }
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
        {
            HKSDKHJ_UserCenter(gamerInfo);
        }
    }

    public static void hkHJ_NJUploadInfo(string gamerInfo)
    {
        XLua.DelegateBridge fixFunc = __Hotfix0_hkHJ_NJUploadInfo;
        if (fixFunc != null)
        {
            fixFunc.__Gen_Delegate_Imp50(gamerInfo);
            return;
        }
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
        {
            HKSDKHJ_NJUploadInfo(gamerInfo);
        }
    }

    public static void hkHJ_IsShowToolbar(bool showFlag)
    {
        XLua.DelegateBridge fixFunc = __Hotfix0_hkHJ_IsShowToolbar;
        if (fixFunc != null)
        {
            fixFunc.__Gen_Delegate_Imp34(showFlag);
            return;
        }
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
        {
            HKSDKHJ_IsShowToolbar(showFlag);
        }
    }

    public static void hkHJ_ShowToolBar()
    {
        XLua.DelegateBridge fixFunc = __Hotfix0_hkHJ_ShowToolBar;
        if (fixFunc != null)
        {
            fixFunc.__Gen_Delegate_Imp7();
            return;
        }
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
        {
            HKSDKHJ_ShowToolBar();
        }
    }

    public static void hkHJ_ShowFBActivity()
    {
        XLua.DelegateBridge fixFunc = __Hotfix0_hkHJ_ShowFBActivity;
        if (fixFunc != null)
        {
            fixFunc.__Gen_Delegate_Imp7();
            return;
        }
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
        {
            HKSDKHJ_ShowFBActivity();
        }
    }

    public static void hkHJ_CheckFBActivityCount(string userInfo)
    {
        XLua.DelegateBridge fixFunc = __Hotfix0_hkHJ_CheckFBActivityCount;
        if (fixFunc != null)
        {
            fixFunc.__Gen_Delegate_Imp50(userInfo);
            return;
        }
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
        {
            HKSDKHJ_CheckFBActivityCount(userInfo);
        }
    }

    public static void UploadUserInfo(string _userInfo)
    {
        XLua.DelegateBridge fixFunc = __Hotfix0_UploadUserInfo;
        if (fixFunc != null)
        {
            fixFunc.__Gen_Delegate_Imp50(_userInfo);
            return;
        }
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
        {
            HKSDK_UploadUserInfo(_userInfo);
        }
    }

    public static void hkHJ_FiveStartsActivity()
    {
        XLua.DelegateBridge fixFunc = __Hotfix0_hkHJ_FiveStartsActivity;
        if (fixFunc != null)
        {
            fixFunc.__Gen_Delegate_Imp7();
            return;
        }
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
        {
            HKSDKHJ_FiveStartsActivity();
        }
    }

    public static void hkHJ_PayAnalyse(string payInfo)
    {
        XLua.DelegateBridge fixFunc = __Hotfix0_hkHJ_PayAnalyse;
        if (fixFunc != null)
        {
            fixFunc.__Gen_Delegate_Imp50(payInfo);
            return;
        }
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
        {
            HKSDKHJ_PayAnalyse(payInfo);
        }
    }
}
