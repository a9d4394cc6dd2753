/*
 * Provides the routed bootstrap step and static flags built from resource-check window strings.
 * The bootstrap step registers the string cache factory, runs the binder and app init, then stores
 * the timer manager in a shared static field.
 */
using CatLib.API.Routing;
using CatLib;
using ElnoDex;

namespace GameCoreLib
{
    [Routed]
    public class Main
	{
        public static string currentSceneName = string.Empty;

        public static bool IsShowFaceBook
        {
            get
            {
                return true;
            }
        }

       public static bool IsFaceBookEffect
        {
            get
            {
                return IsShowFaceBook ? true : false;
            }
        }

        public static CatLib.API.Timer.ITimerManager timerManager;

        [Routed("bootstrap://start")]
        public void Bootstrap()
        {
            UnityEngine.Debug.Log("catlib init complete!!!");

            App.Singleton<ElnoDex.HKStringCacheFactory>();         //初始化字符串工厂
            HKBinder.Binder();

            HKAppMain.Init();

            timerManager = CatLib.App.Make<CatLib.API.Timer.ITimerManager>();
        }

        /// <summary>
        /// Any value other than exactly "true", including null or "True", counts as local.
        /// </summary>
        public static bool IsLoadLocalJsonData()
        {
            bool isLocal = false;

            isLocal = HKSingletonInst<HKResouseCheckWindowData>.GetInstance().IsLoadDownloadJson != "true" ? true : false;

            return isLocal;
        }

        /// <summary>
        /// Same rule as above, applied to IsNormalAPK.
        /// </summary>
        public static bool IsDevBuildModel()
        {
            bool isDevModel = false;

            isDevModel = HKSingletonInst<HKResouseCheckWindowData>.GetInstance().IsNormalAPK != "true" ? true : false;
            return isDevModel;
        }
    }
}
