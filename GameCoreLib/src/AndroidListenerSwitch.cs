/*
 * Routes the game's Android SDK calls to one of two SDK managers, chosen by a channel number read
 * from a text file in the APK's assets. In Awake, assigning curSDK makes its setter read that
 * asset and set the channel. Start then calls InitStart, which adds the matching manager component
 * and stores it in mi. The public SDK* methods forward to mi through wrappers that log each call
 * and catch its exceptions, so InitStart must have run before any of them.
 */
using UnityEngine;
using System.Text;
using System;

public class AndroidListenerSwitch : HKSingletonMonoBehaviour<AndroidListenerSwitch> {

    /// <summary>
    /// Set only by InitStart. While it is null, building the delegate mi.X in any SDK* method
    /// throws NullReferenceException in the caller, before the wrapper's try block.
    /// </summary>
    private IAndroidSDKManager mi;

    /// <summary>
    /// Calls the given SDK method with one string argument, then logs the method's name. Any
    /// exception is logged and not rethrown, so a failing SDK call never reaches the caller.
    /// </summary>
    private Action<Action<string>,string> CallBackCheackPara = (s,b) =>
    {
        try
        {
            s(b);
            Debug.Log(FormatHelper.Formatted("AndroidListenerSwitch.{0}被执行",s.Method.Name));
        }
        catch(Exception e)
        {
            Debug.LogError(FormatHelper.Formatted("AndroidListenerSwitch.CallBackCheack error:{0}",e.ToString()));
        }
    };

    /// <summary>
    /// The same as CallBackCheackPara, for SDK methods that take no argument.
    /// </summary>
    private Action<Action> CallBackCheack = s =>
    {
        try
        {
            s();
            Debug.Log(FormatHelper.Formatted("AndroidListenerSwitch.{0}被执行", s.Method.Name));
        }
        catch (Exception e)
        {
            Debug.LogError(FormatHelper.Formatted("AndroidListenerSwitch.CallBackCheack error:{0}", e.ToString()));
        }
    };

    #region sdk走向选择
    private static ChannelSDK currentSDK = ChannelSDK.SDK_JALSAVIA;
    private static string channelTxt = "sytelixchannel.txt";
    private static string channelChildTxt = "sytelixChildChannel.txt";
    private static string channelChild = "0";

    public static string PayType = "google";

    public static string ChannelChild
    {
        get { return channelChild; }
        // Sets the value from the number in channelChildTxt, so the assigned value is not used.
        // int.TryParse allows whitespace around the number, so a file holding "12" plus a newline
        // gives "12". If the read fails, GetAndroidAseet returns an empty string, the parse fails,
        // and the value becomes "0".
        set
        {
            int myType = 0;
            if (int.TryParse(GetAndroidAseet(channelChildTxt), out myType))
            {
                try
                {
                    channelChild = myType.ToString();
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                }

            }
            else
            {
                Debug.LogError("AndroidListenerSwitch . channelChildTxt read error");
                channelChild = myType.ToString();
            }
        }
    }

    public static ChannelSDK curSDK
    {
        get { return currentSDK; }
        // Sets the channel from channelTxt, so the assigned value is not used. If the file holds
        // "3", currentSDK becomes (ChannelSDK)3. If the file is missing or not a number, TryParse
        // sets channelType to 0 and the branch below falls back to SDK_QUICK.
        set
        {
            currentSDK = ChannelSDK.SDK_QUICK;

            int channelType = 1;
            try
            {
                if (int.TryParse(GetAndroidAseet(channelTxt), out channelType))
                {
                    currentSDK = (ChannelSDK)channelType;
                }
                else
                {
                    Debug.LogError("AndroidListenerSwitch . ChannelSDKPath read error");
                    currentSDK = ChannelSDK.SDK_QUICK;
                }
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
        }
    }

    /// <summary>
    /// Reads a whole file from the APK's assets as text by calling the current Activity's
    /// AssetManager through JNI. If any step throws, the error is logged and an empty string is
    /// returned.
    /// </summary>
    public static string GetAndroidAseet(string filePath)
    {
        string str = string.Empty;
        try
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaObject amg = currentActivity.Call<AndroidJavaObject>("getAssets");
            AndroidJavaObject stream = amg.Call<AndroidJavaObject>("open", filePath);
            // The byte array is sized from available(), and a single read(byte[]) call fills it.
            int length = stream.Call<int>("available");
            IntPtr inputStreamClassRef = AndroidJNI.FindClass("java.io.InputStream");
            IntPtr read_methodID = AndroidJNIHelper.GetMethodID(inputStreamClassRef, "read", "([B)I");
            IntPtr byte_array = AndroidJNI.NewByteArray(length);
            jvalue[] jarray = new jvalue[1];
            jarray[0].l = byte_array;
            int error_Flag = AndroidJNI.CallIntMethod(stream.GetRawObject(), read_methodID, jarray);
            byte[] bytes = AndroidJNI.FromByteArray(byte_array);
            // Frees the JNI local reference once the bytes have been copied into a managed array.
            AndroidJNI.DeleteLocalRef(byte_array);
            stream.Call("close");
            stream.Dispose();
            str = Encoding.Default.GetString(bytes);
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
        return str;
    }

    #endregion


    void Awake()
    {
        // Runs the setter, which reads the channel from the assets. This must happen before
        // InitStart, which branches on curSDK.
        curSDK = ChannelSDK.SDK_JALSAVIA;
        // ysdk  渠道这个字段要特殊赋值
        if (curSDK == ChannelSDK.SDK_YSDK)
        {
            // Runs the ChannelChild setter, which reads the child channel from its own asset file.
            ChannelChild = "0";
        }
    }

    // Use this for initialization
    void Start ()
    {
        name = "AndroidListener";
        InitStart();
    }

    public void InitStart()
    {
        // For SDK_QUICK, the new component is both mi and the QuickSDK listener. Any other channel
        // uses AndroidSDKStaticManager, which U8 initialises with 18 and every other channel with
        // -1.
        if (curSDK == ChannelSDK.SDK_QUICK)
        {
            var asm = gameObject.AddComponent<QuickSdkEventHandle>();
            mi = asm;
            quicksdk.QuickSDK.getInstance().setListener(asm);
        }
        else
        {
            var asm = gameObject.AddComponent<AndroidSDKStaticManager>();
            mi = asm;
            if (curSDK == ChannelSDK.SDK_U8) {
                asm.InitSDK (18);
            } else {
                asm.InitSDK (-1);
            }
        }
    }

    void mTest()
    {
        string data = FormatHelper.Formatted("'goods_no':'{0}','goods_name':'{1}','pay_amount':'{2}','good_count':'{3}','order_no':'{4}'", "demotest_no", "demotest_name", "55", "3", "demo090903939");
        data = "{" + data + "}";

        LitJson.JsonData jdata = LitJson.JsonMapper.ToObject(data);
        string no = (string)jdata["goods_no"];
        string name = (string)jdata["goods_name"];
        string amount = (string)jdata["pay_amount"];
        string count = (string)jdata["good_count"];
        string orderid = (string)jdata["order_no"];

        string backinfo = FormatHelper.Formatted("'goods_no':'{0}','goods_name':'{1}','pay_amount':'{2}','good_count':'{3}','order_no':'{4}'", no, name, double.Parse(amount) * int.Parse(count), int.Parse(count), orderid);

        Debug.LogError(data);
        Debug.LogError(backinfo);
    }

    // Update is called once per frame
    void Update () {

        // Unity reports the Android back button as KeyCode.Escape, so pressing back calls the
        // SDK's exit.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SDKExit();
        }
    }

    void OnGUI()
    {
    }

    public void SDKInit()
    {
        CallBackCheack(mi.SDKInit);
    }

    public void SDKSetLoginType()
    {
        CallBackCheack(mi.SDKSetLoginType);
    }

	public void SDKLogin() {
        CallBackCheack(mi.SDKLogin);
	}

    public void SDKLogin(string _str)
    {
        CallBackCheackPara(mi.SDKLogin,_str);
    }

	public void SDKLogout() {
        CallBackCheack(mi.SDKLogout);
    }

    public void SDKPay(string _info)
    {
        CallBackCheackPara(mi.SDKPay,_info);
    }
	public void SDKCreatRoleInfo(string _info)
    {
        CallBackCheackPara(mi.SDKCreatRoleInfo,_info);
    }

    public void SDKUpdateRoleInfo(string _info){
        CallBackCheackPara(mi.SDKUpdateRoleInfo,_info);
    }

	public void SDKOther(string _info){
        CallBackCheackPara(mi.SDKOther,_info);
    }

	public void SDKExit() {
        CallBackCheack(mi.SDKExit);
    }
}
