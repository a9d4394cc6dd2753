/*
 * Builds the server and download URLs the game uses from a small static configuration.
 * AssetServerConfig picks the asset and GM server roots in its static constructor, based on
 * CurAgent and isSetGMServer. GamePaths then builds URLs by appending fixed segments, the config
 * version and a platform folder to those roots, and logs each result through the StringExpand.Log
 * extension. HKAStarGrid is a separate serializable holder for a grid's size, tile list and source
 * coordinates.
 */
using System.Text;

[System.Serializable]
public class HKAStarGrid
{
    public int map_id;
    public int size_width;
    public int size_height;
    /// <summary>
    /// Starts as an empty list rather than null, so tiles can be added right after construction.
    /// </summary>
    public System.Collections.Generic.List<HKAStartNodeInfo> tiles = new System.Collections.Generic.List<HKAStartNodeInfo>();
    public double source_x;
    public double source_z;
}


/// <summary>
/// 打印输出拓展方法
/// </summary>
public static class StringExpand
{
    /// <summary>
    /// Prefixed to every message Log writes.
    /// </summary>
    private static string logTag = "GamePaths V.10:";

    /// <summary>
    /// Writes logTag, the string and the optional suffix as one Unity log entry; with the default
    /// suffix only the prefix and the string appear.
    /// </summary>
    public static void Log(this string _str, string _log = "")
    {
        UnityEngine.Debug.Log(logTag + _str + _log);
    }
}

/// <summary>
/// 资源服配置
/// </summary>
public static class AssetServerConfig
{
    public static bool isOpenNineDownload = false;
    public static bool isOpenPalyDownload = true;
    public static bool isSetWhiteMan = false;
    public static bool isSetGMServer = false;
    public static bool isSetPrivateServer = true;
    public static AssetServerAgent CurAgent = AssetServerAgent.ASSETSERVER_GALRINEX;
    public static bool isGooglePay = false;

    public static string AssetServerRoot
    {
        get { return assetServerRoot; }
        set { assetServerRoot = value; }
    }

    public static string GMServerRoot
    {
        get { return gmServerRoot; }
        set { gmServerRoot = value; }
    }

    public static string AssetServerConfigVersion
    {
        get { return assetServerConfigVersion; }
        set
        {
            assetServerConfigVersion = value;
            HKDebug.Log("AssetServerConfigVersion is " + assetServerConfigVersion, "g", "HKDEBUG");
        }
    }
    private static string assetServerConfigVersion = "galrinex_ch_android_20170814";
    public static string ClientVersion
    {
        get { return bec; }
        // Only code in the same assembly can set it; bec stays null until then.
        internal set { bec = value; }
    }
    /// <summary>
    /// Static field initializers run before this body, and the first access to any member runs it,
    /// even a write to CurAgent, so the branch below sees CurAgent's initial value. With the values
    /// above, the Galrinex branch is taken and isSetGMServer is false, so both roots get the
    /// Galrinex addresses. A CurAgent matching neither branch leaves both roots null.
    /// </summary>
    static AssetServerConfig()
    {
        if (CurAgent == AssetServerAgent.ASSETSERVER_WELTEVEL)
        {
            AssetServerRoot = sytelixWeltevelServerRoot;
            GMServerRoot = sytelixWeltevelGMServerRoot;
        }
        else if (CurAgent == AssetServerAgent.ASSETSERVER_GALRINEX)
        {
            AssetServerRoot = sytelixGalrinexServerRoot;
            GMServerRoot = sytelixGalrinexGMServerRoot;
        }

        // Runs after the agent choice, so when set it always forces the Weltevel roots, whatever
        // CurAgent is.
        if (isSetGMServer)
        {
            AssetServerRoot = sytelixWeltevelServerRoot;
            GMServerRoot = sytelixWeltevelGMServerRoot;
        }
        HKDebug.Log("AssetServerConfig.AssetServerRoot is " + AssetServerRoot, "g", "HKDEBUG");
        HKDebug.Log("AssetServerConfig.GMServerRoot is " + GMServerRoot, "g", "HKDEBUG");
    }

    static string assetServerRoot;

    public static string gmWhiteManInfo = "web/ResponseIpTypeServlet.action";
    static string gmServerRoot;
    static string sytelixWeltevelServerRoot = "http://update.game-partner-a.example/";
    static string sytelixWeltevelGMServerRoot = "http://announce.game-partner-a.example/";
    static string sytelixGalrinexServerRoot = "http://203.0.113.10:8086/";
    static string sytelixGalrinexGMServerRoot = "http://203.0.113.10:8085/";
    static string sytelixGalrinexGMServerRoot_EN = "http://serverlist-en.game-partner-b.example/";
    static string bec;
}


/// <summary>
/// 游戏资源配置类
/// </summary>
public struct GamePaths
{
    /// <summary>
    /// Gives asset root + "WhiteMan/" + version + "/android" or "/ios" + "/HKNetCheck/". A single
    /// read logs three times: once from each nested property and once for the result.
    /// </summary>
    public static string DownloadHKNetCheckFolder
    {
        get
        {
            StringBuilder Builder = new StringBuilder(SytelixResServerRoot);
            Builder.Append(DownloadRootPath);
            Builder.Append("/HKNetCheck/");
            Builder.ToString().Log();
            return Builder.ToString();
        }
    }


    /// <summary>
    /// 黑洞服资源根目录
    /// </summary>

    public static string SytelixResServerRoot
    {
        get
        {
            StringBuilder Builder = new StringBuilder(AssetServerConfig.AssetServerRoot);
            Builder.ToString().Log();
            // The bare asset root is logged before "WhiteMan/" is appended. The root values above
            // already end with a slash, so no separator is added here.
            return Builder.Append(@"WhiteMan/").ToString();
        }
    }

    public static string DownloadRootPath
    {
        get
        {
            StringBuilder Builder = new StringBuilder(AssetServerConfig.AssetServerConfigVersion);
            // The Windows editor and Android map to /android, and iPhone and the macOS editor map
            // to /ios. Any other platform falls back to /android. For example, on an iPhone the
            // result is the config version followed by /ios.
            if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsEditor || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
            {
                Builder = Builder.Append("/android");
            }
            else if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXEditor)
            {

                Builder = Builder.Append("/ios");
            }
            else
            {     //安卓平台
                Builder = Builder.Append("/android");
            }
            Builder.ToString().Log();
            return Builder.ToString();
        }
    }

    /// <summary>
    /// 服列表地址
    /// </summary>
    public static string ServerListUrl
    {
        get
        {
            StringBuilder Builder = new StringBuilder(AssetServerConfig.GMServerRoot);
            // The query ends at serverType= with no value attached.
            Builder = Builder.Append(@"web/GetServerListByPlatformId.action?serverType=");
            Builder.ToString().Log();
            return Builder.ToString();
        }
    }


    public static string sytelixResGMServerNoticeReturn
    {
        get
        {
            StringBuilder Builder = new StringBuilder(AssetServerConfig.GMServerRoot);
            Builder = Builder.Append(@"web/ResponseMaintainNoticeServlet.action");
            Builder.ToString().Log();
            return Builder.ToString();
        }
    }


    /// <summary>
    /// This field and the ones below are static initializers. They are computed once, when
    /// GamePaths is first used, and keep the roots and version of that moment; later setter changes
    /// do not update them.
    /// </summary>
    public static string downAssetBundleLoadRootPath = GamePaths.SytelixResServerRoot + DownloadRootPath;




    //黑洞网络检测文件夹
    public static string downloadConfigUrl = DownloadHKNetCheckFolder + "Config.txt";

    //网络检测返回内容
    public static string downloadNetCheckUrl = DownloadHKNetCheckFolder + "NetCheck.txt";

    //公司维护访问网站
    public static string downloadServerType = DownloadHKNetCheckFolder + "ServerType.txt";

    public static string UnableModelsURL = DownloadHKNetCheckFolder + "UnableModels.txt";
}
