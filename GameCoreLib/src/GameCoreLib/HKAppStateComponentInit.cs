/*
 * This is the component-initialization step of the app state flow. On entry it sets up the UI
 * audio object, the common object pool, the database adapter and the event system, in that order.
 * It then logs how long that took and opens the process UI root and the resource check window. The
 * update, exit and event hooks do nothing.
 */
using CatLib;
using UnityEngine;
using ElnoDex;
using LocalConfigAttribute = global::LocalConfigAttribute;
using System.Diagnostics;
using XLua;

namespace GameCoreLib
{
    //组件初始化
    public class HKAppStateComponentInit : AbstractState,IEntityState
    {
        private IState rootState;
        
        public void OnStateEnter(IState _rootState)
        {
            rootState = _rootState;
            
            // Only the four Init calls are timed, so the UI opening that follows is not in the
            // logged milliseconds.
            Stopwatch initTime = new Stopwatch();
            initTime.Start();
            InitAudioComponent();
            InitCommonPool();
            InitDatabaseAdapter();
            InitEventSystem();
            initTime.Stop();
            
            HKLogger.Info(this, "组件初始化完成 耗时 = " + initTime.ElapsedMilliseconds + " ms");
            HKUIManager.Instance.OpenRoot(HKUIDefine.RootType.ProcessUI, true);
            
            HKResouseCheckWindow win = HKUIManager.Instance.OpenWindow<HKResouseCheckWindow>(HKUIDefine.WindowType.ResouseCheckWindow,false);
            win.SetFangChengMi(() =>
            {
            });
            
        }

        public void OnStateUpdate()
        {
           
        }

        public void OnStateExit()
        {
           
        }

        public void OnStateEvent(string _eventName)
        {
            
        }

        /*------------------------------------------------------------初始化组件 方法--------------------------------------------------------------------*/
        private void InitAudioComponent()
        {
            //创建游戏UI音效组件容器
            GameObject goUIAudio = GameObject.Instantiate(Resources.Load("HKAudioManagePrefab/HKAC_UI")) as GameObject;
            // If the prefab does not yield a GameObject, nothing is renamed or logged.
            if (null != goUIAudio)
            {
                goUIAudio.name = "HKAC_UI";
                HKLogger.Info(this,"音效组件初始化成功");
            }
        }

        private void InitCommonPool()
        {
            var comPooObj = HKResLoad.GetInstance().Load("HKCommonPool", true, AssetBundleType.Prefab, "HKOther", true) as GameObject;
            if (null != comPooObj)
            {
                comPooObj.name = "HKCommonPool";
                // This publishes the pool's transform as a static for other code; if the load
                // fails, the static keeps its previous value.
                HKApplicationEvent.commonPoolTransform = comPooObj.transform;
            }
        }

        /// <summary>
        /// 初始化数据库adapter组件
        /// </summary>
        private void InitDatabaseAdapter()
        {
            App.Make<MainScene>().GetComponent<AppDBSqlComponent>().Init();
        }

        private void InitEventSystem()
        {
            // The event system is initialized before the two managers below are created, since
            // they add their listeners when made.
            HKEventSystem.getInstance().init();
            // The classes that act on the numbered events add their listeners when made.
            HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance();
            HKSingletonMonoBehaviour<HKModulesOpenWindowManager>.GetInstance();
        }
    }
}
