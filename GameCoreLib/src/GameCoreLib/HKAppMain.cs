/*
 * Hosts the app's root state machine and drives it every frame, along with the network manager and
 * the jaldatec timers. Init builds the machine once with five registered states and enters the
 * environment-init state. Later steps move the flow on through ChagneToAppSatate, which finds a
 * state by its type's full name. SendRecord sends a one-way HTTP GET that tags a device identifier
 * with a record type.
 */
using System;
using UnityEngine;
using XLua;
using System.Text;
using CatLib;
using ElnoDex;
using LocalConfigAttribute = global::LocalConfigAttribute;
using Object = UnityEngine.Object;

namespace GameCoreLib
{
    /// <summary>
    /// App的入口脚本，用于应用程序的各种初始化和执行异步函数
    /// </summary>
    public class HKAppMain : MonoBehaviour
    {
        /// <summary>
        /// Stays null until Init runs; while it is null, Update skips the state tick and
        /// ChagneToAppSatate does nothing.
        /// </summary>
        public static IState appRootState; //游戏流程树
        public static HKAppMain mainApp;
        public  static string EnterGameBeforRecordUrl = "http://stats.game.example:8080/gameNoticeAdd?mobileType={0}&type={1}";
        public static string EnterGameBeforeTag = "EnterGameBeforeTag";
        void Awake()
        {
            mainApp = this;
        }

        // Update is called once per frame
        void Update()
        {
            if (appRootState != null)
                appRootState.Update(Time.deltaTime);

            HKNetManager.GetInstance().Update();
            // The jaldatec activities of the Unity thread (its timers) run each frame too.
            jaldatec.system.SystemProcess.MonoUpdate();
        }
        /*------------------------------------------------------------初始化 方法--------------------------------------------------------------------*/
        public static void Init()
        {
            ReigsterState();
            HKFontColorDefine.Init();
        }

        /*------------------------------------------------------------游戏全局主要类型状态方法--------------------------------------------------------------------*/
        //注册状态
        static void ReigsterState()
        {
            // This guard means repeated Init calls keep the existing machine and do not rebuild
            // it.
            if (appRootState == null)
            {
                // Each state is keyed by its type's FullName, the same key ChagneToAppSatate
                // builds. The Enter lambdas read appRootState when they run, not when they are
                // built. Only the local-data and login states register Update hooks, so only they
                // get per-frame ticks.
                appRootState = App.Make<IStateMachineFactory>().CreateStateMachineBuilder()
                .State<HKAppStateEnvInit>(typeof(HKAppStateEnvInit).FullName)
                        .Enter(_state => { _state.OnStateEnter(appRootState);})
                        .Exit(_state => { _state.OnStateExit(); })
                    .End().
                    State<HKAppStateComponentInit>(typeof(HKAppStateComponentInit).FullName)
                        .Enter(_state => { _state.OnStateEnter(appRootState);})
                        .Exit(_state => { _state.OnStateExit(); })
                    .End().
                    State<HKAppStateResUpdate>(typeof(HKAppStateResUpdate).FullName)
                        .Enter(_state => { _state.OnStateEnter(appRootState);})
                        .Exit(_state => { _state.OnStateExit(); })
                    .End()
                    .State<HKAppStateLocalDataInit>(typeof(HKAppStateLocalDataInit).FullName)
                        .Enter(_state => { _state.OnStateEnter(appRootState);})
                        .Update((_state,f) => {_state.OnStateUpdate();})
                        .Exit(_state => { _state.OnStateExit(); })
                    .End()
                    .State<HKAppLoginState>(typeof(HKAppLoginState).FullName)
                        .Enter(state => { state.OnStateEnter(appRootState);})
                        .Update((_state,f) => { _state.OnStateUpdate(); })
                        .Exit(state => { state.OnStateExit(); })
                    .End().Build();
                
                // This must come after the assignment above, because entering the first state
                // passes appRootState to OnStateEnter.
                appRootState.ChangeState(typeof(HKAppStateEnvInit).FullName);
            }
        }

        //更改游戏主要状态 以类型寻找
        public static void ChagneToAppSatate(Type _type)
        {
            if (_type == null) return;
            string stateName = _type.FullName;
            
            if (appRootState != null)
            {
                appRootState.ChangeState(stateName);
            }
        }
        
        public static void SendRecord(RecordTag _type)
        {
            // The id is the Android ID and device model joined by '#', such as "abc#ModelX". It is
            // escaped before it fills the {0} slot, and {1} takes the enum's integer value.
            var uid = string.Format("{0}#{1}", HKSingletonInst<HKSDKUtils>.GetInstance().GetAndroidID(),SystemInfo.deviceModel);
            HKHttpRequestComponent httpRequestComponent = new HKHttpRequestComponent();
            // The response callback is empty, so the reply is never read.
            httpRequestComponent.GetString(string.Format(EnterGameBeforRecordUrl,Uri.EscapeDataString(uid),(int)_type), _s =>
            {
            });
        }

    }
}
